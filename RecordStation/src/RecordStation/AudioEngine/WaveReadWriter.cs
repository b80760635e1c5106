/*
 * Exposes a wave file's data chunk as a WaveStream whose positions count from the first sample
 * byte. Position and Read both offset by _dataSizePos, the stream offset of the data chunk's size
 * field; samples begin four bytes after it. Both take the same lock, so a seek and a read cannot
 * interleave. Length reports the stored chunk size, or zero while _dataSizePos is still zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;
using App.Sentinels;

namespace RecordStation.AudioEngine
{
    /// <summary>
    /// 实现WaveStream类，用于读写音频文件
    /// </summary>
    public class WaveReadWriter : WaveStream
    {
        #region 定义枚举
        public enum Mode
        {
            Read,
            Write
        }

        #endregion

        #region 定义变量
        private string _filename;
        private Mode _mode;
        private Stream _writeStream;			//写入流
        private BinaryWriter _writer;			//写入器
        private bool _cueFormat;
        private WaveFormat _waveFormat;			//wav格式
        /// <summary>
        /// Stream offset of the data chunk's 4-byte size field; zero means no data chunk has been
        /// located.
        /// </summary>
        private long _dataSizePos = 0;
        private long _dataChunkSize = 0;
        private List<RiffChunk> _riffChunks = new List<RiffChunk>();
        private long _startPos = 0;				//开始位置
        /// <summary>
        /// Shared by Position's setter and Read so that a reposition and a read never run at once.
        /// </summary>
        private readonly object _repositionLock = new object();	//锁：_repositionLock
        private Exception _storedException;		//异常

        #endregion

        #region 属性

        /// <summary>
        /// 写入流
        /// </summary>
        public Stream WaveStream
        {
            get { return _writeStream; }
        }

        /// <summary>
        /// Position in the WAV data chunk.
        /// </summary>
        public long DataPosition
        {
            get { return Position; }
        }

        /// <summary>
        /// 异常
        /// </summary>
        public Exception Error
        {
            get { return _storedException; }
        }

        #endregion

        #region 重写属性

        /// <summary>
        /// WaveFormat属性
        /// </summary>
        public override WaveFormat WaveFormat
        {
            get { return _waveFormat; }
        }

        /// <summary>
        /// 长度属性
        /// </summary>
        public override long Length
        {
            get
            {
                // Without a known data chunk there are no samples, so the length is zero.
                if (_dataSizePos == 0)
                    return 0;
                else
                    return (_dataChunkSize);
            }
        }

        /// <summary>
        /// 当前位置属性
        /// </summary>
        public override long Position
        {
            get
            {
                // Subtracts the size field and its four bytes: with _dataSizePos 40, samples start
                // at 44, so stream position 144 gives 100.
                return (_writeStream.Position - _dataSizePos - 4);
            }

            set
            {
                lock (_repositionLock)
                {
                    // Flushes pending writes first so buffered bytes land at the old position
                    // before the stream moves.
                    _writer.Flush();
                    _writeStream.Position = _dataSizePos + 4 + value;
                }
            }
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// Reads sample bytes from the current position, never past the end of the data chunk.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (_repositionLock)
            {
                // Clamps the request to the chunk's end: with Length 1000, Position 900 and count
                // 4096, at most 100 bytes are read.
                long remaining = Length - Position;
                if (remaining <= 0)
                    return 0;
                return _writeStream.Read(buffer, offset, (int)Math.Min(count, remaining));
            }
        }

        #endregion
    }
}
