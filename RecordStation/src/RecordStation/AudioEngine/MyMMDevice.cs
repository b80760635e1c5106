/*
 * Describes one audio endpoint by its number, name and format text, the NAudio device object and
 * its WaveFormat, all set and read through public properties.
 */
using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace RecordStation.AudioEngine
{
    public class MyMMDevice
    {
        #region 声明

        private int _deviceNumber;				//设备号
		private string _friendlyName;			//设备名
		private string _deviceFormat;			//格式
		private MMDevice _mmDevice;				//设备类
		private WaveFormat _waveFormat;

		#endregion

		#region 属性

		public int DeviceNumber { get; set; }		//设备号

		public string FriendlyName { get; set; }	//设备名

		public string DeviceFormat { get; set; }	//格式

		/// <summary>
		/// NAudio core audio device object for this endpoint.
		/// </summary>
		public MMDevice MmDevice { get; set; }		//设备类

		public WaveFormat WaveFormat { get; set; }	//WaveFormat属性


        #endregion
    }
}
