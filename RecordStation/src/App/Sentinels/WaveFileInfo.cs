/*
 * Holds a wave file's format, the position and length of its data chunk and its list of RIFF
 * chunks, and exposes these four values through read-only properties.
 */
using System.Collections.Generic;
using NAudio.Wave;

namespace App.Sentinels
{
    internal class WaveFileInfo
    {
        #region 定义变量
        private WaveFormat _waveFormat;
        private long _dataChunkPosition;
        private long _dataChunkLength;
        private List<RiffChunk> _riffChunks;
        private readonly bool ignoreZeroLengthDataChunk;
        private bool hasDataChunk;
        private readonly bool strictMode;
        private long _length;

        #endregion

        #region 属性

        public WaveFormat WaveFormat => _waveFormat;

        public long DataChunkPosition => _dataChunkPosition;

        public long DataChunkLength => _dataChunkLength;

        /// <summary>
        /// Returns the stored list itself, so callers can add or remove chunks in place.
        /// </summary>
        public List<RiffChunk> RiffChunks => _riffChunks;

        #endregion
    }
}
