/*
 * Managed counterparts of a native audio library's callback, structures and enumerations, so that
 * data can cross the interop boundary. Structures with explicit field offsets mirror native memory
 * layouts byte for byte. The enumerations name the numeric codes and bit flags that pass to and
 * from native calls.
 */
using System.Runtime.InteropServices;
using System;
using System.Drawing;
using System.IO;

namespace libZPlay
{
	/// <summary>
	/// Native code calls back through this delegate with an object handle, user data, a message
	/// code and two 32-bit parameters, and it receives the int result.
	/// </summary>
	public delegate int TCallbackFunc(System.UInt32 objptr, System.Int32 user_data, TCallbackMessage msg, System.UInt32 param1, System.UInt32 param2);

	/// <summary>
	/// Four consecutive 32-bit fields make 16 bytes, so hour sits at 0 and millisecond at 12.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct TStreamHMSTime
	{
		[FieldOffset(0)]
		public uint hour;
		[FieldOffset(4)]
		public uint minute;
		[FieldOffset(8)]
		public uint second;
		[FieldOffset(12)]
		public uint millisecond;
	}

	/// <summary>
	/// hms starts at 12 and takes 16 bytes, so the whole struct is 28 bytes long.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct TStreamTime
	{
		[FieldOffset(0)]
		public uint sec;
		[FieldOffset(4)]
		public uint ms;
		[FieldOffset(8)]
		public uint samples;
		[FieldOffset(12)]
		public TStreamHMSTime hms;
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct TStreamLoadInfo
	{
		[FieldOffset(0)]
		public uint NumberOfBuffers;
		[FieldOffset(4)]
		public uint NumberOfBytes;
	}

	[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
	public struct TStreamInfo
	{
		[FieldOffset(0)]
		public int SamplingRate;
		[FieldOffset(4)]
		public int ChannelNumber;
		/// <summary>
		/// In a struct, bool marshals by default as a 4-byte Win32 BOOL, which is why Bitrate
		/// follows at 12 rather than 9.
		/// </summary>
		[FieldOffset(8)]
		public bool VBR;
		[FieldOffset(12)]
		public int Bitrate;
		/// <summary>
		/// Length spans offsets 16 to 43, so Description starts right after it at 44; with
		/// CharSet.Unicode it marshals as a pointer to wide-character text.
		/// </summary>
		[FieldOffset(16)]
		public TStreamTime Length;
		[FieldOffset(44)]
		public string Description;
	}

	/// <summary>
	/// Each string field is a pointer to Unicode text, placed 4 bytes after the one before it.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
	public struct TID3Info
	{
		[FieldOffset(0)]
		public string Title;
		[FieldOffset(4)]
		public string Artist;
		[FieldOffset(8)]
		public string Album;
		[FieldOffset(12)]
		public string Year;
		[FieldOffset(16)]
		public string Comment;
		[FieldOffset(20)]
		public string Track;
		[FieldOffset(24)]
		public string Genre;
	};

    public struct TID3Picture
    {
        public bool PicturePresent;
        public int PictureType;
        public string Description;
        public Bitmap Bitmap;
        public MemoryStream BitStream;
    }

	public struct TID3InfoEx
	{
		public string Title;
		public string Artist;
		public string Album;
		public string Year;
		public string Comment;
		public string Track;
		public string Genre;
		public string AlbumArtist;
		public string Composer;
		public string OriginalArtist;
		public string Copyright;
		public string URL;
		public string Encoder;
		public string Publisher;
		public int BPM;
		public TID3Picture Picture;
	}


	/// <summary>
	/// The values are separate bits (1, 2, 4, 8), so they can be combined with | and tested with
	/// &amp;.
	/// </summary>
	public enum TTimeFormat : uint {
		tfMillisecond = 0x1,
		tfSecond = 0x2,
		tfHMS = 0x4,
		tfSamples = 0x8
	}

	public enum TStreamFormat
	{
		sfUnknown = 0x0,
		sfMp3 = 0x1,
		sfOgg = 0x2,
		sfWav = 0x3,
		sfPCM = 0x4,
		sfFLAC = 0x5,
		sfFLACOgg = 0x6,
		sfAC3 = 0x7,
		sfAacADTS = 0x8,
		sfWaveIn = 0x9,
		/// <summary>
		/// sfAutodetect is 1000, far outside the 0 to 9 range of the concrete formats.
		/// </summary>
		sfAutodetect = 1000
	}

	public enum TFFTWindow
	{
		fwRectangular = 0x1,
		fwHamming = 0x2,
		fwHann = 0x3,
		fwCosine = 0x4,
		fwLanczos = 0x5,
		fwBartlett = 0x6,
		fwTriangular = 0x7,
		fwGauss = 0x8,
		fwBartlettHann = 0x9,
		fwBlackman = 0xa,
		fwNuttall = 0xb,
		fwBlackmanHarris = 0xc,
		fwBlackmanNuttall = 0xd,
		fwFlatTop = 0xe
	}

	public enum TSeekMethod
	{
		smFromBeginning = 0x01,
		smFromEnd = 0x02,
		smFromCurrentForward = 0x04,
		smFromCurrentBackward = 0x08
	}

	public enum TFFTGraphHorizontalScale
	{
		gsLogarithmic = 0x00,
		gsLinear = 0x01
	}

	public enum TFFTGraphType
	{
		gtLinesLeftOnTop = 0x00,
		gtLinesRightOnTop = 0x01,
		gtAreaLeftOnTop = 0x02,
		gtAreaRightOnTop = 0x03,
		gtBarsLeftOnTop = 0x04,
		gtBarsRightOnTop = 0x05,
		gtSpectrum = 0x06
	}

	public enum TBPMDetectionMethod
	{
		dmPeaks = 0,
		dmAutoCorrelation = 1
	}

	public enum TFFTGraphSize
	{
		FFTGraphMinWidth = 100,
		FFTGraphMinHeight = 60
	}

	public enum TSettingID
	{
		sidWaveBufferSize = 0x01,
		sidAccurateLength = 0x02,
		sidAccurateSeek = 0x03,
		sidSamplerate = 0x04,
		sidChannelNumber = 0x05,
		sidBitPerSample = 0x06,
		sidBigEndian = 0x07
	}

	public enum TID3Version
	{
		id3Version1 = 0x01,
		id3Version2 = 0x02
	}

	public enum TWaveOutMapper : uint
	{
		/// <summary>
		/// 0xffffffff is uint.MaxValue, which has the same bits as -1 in a signed 32-bit value.
		/// </summary>
		WaveOutWaveMapper = 0xffffffff
	}

	public enum TWaveOutFunctionality : uint
	{
		supportPitchControl = 0x00000001,
		supportPlaybackRateControl = 0x00000002,
		supportVolumeControl = 0x00000004,
		supportSeparateLeftRightVolume = 0x00000008,
		supportSync = 0x00000010,
		supportSampleAccuratePosition = 0x00000020,
		/// <summary>
		/// Combines two flags: 0x2 | 0x4 gives 0x6.
		/// </summary>
		supportDirectSound = supportPlaybackRateControl | supportVolumeControl
	}

	public enum TWaveOutFormat : uint
	{
		/// <summary>
		/// Each format is one bit, so a single mask can list several of them; for example, 0x800 |
		/// 0x400 = 0xC00 means both 44 kHz 16-bit stereo and mono.
		/// </summary>
		format_invalid = 0x00000000,
		format_11khz_8bit_mono = 0x00000001,
		format_11khz_8bit_stereo = 0x00000002,
		format_11khz_16bit_mono = 0x00000004,
		format_11khz_16bit_stereo = 0x00000008,
		format_22khz_8bit_mono = 0x00000010,
		format_22khz_8bit_stereo = 0x00000020,
		format_22khz_16bit_mono = 0x00000040,
		format_22khz_16bit_stereo = 0x00000080,
		format_44khz_8bit_mono = 0x00000100,
		format_44khz_8bit_stereo = 0x00000200,
		format_44khz_16bit_mono = 0x00000400,
		format_44khz_16bit_stereo = 0x00000800
	}

	/// <summary>
	/// Six uint fields fill offsets 0 to 23, so ProductName follows at 24.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
	public struct TWaveOutInfo
	{
		[FieldOffset(0)]
		public uint ManufacturerID;
		[FieldOffset(4)]
		public uint ProductID;
		[FieldOffset(8)]
		public uint DriverVersion;
		[FieldOffset(12)]
		public uint Formats;
		[FieldOffset(16)]
		public uint Channels;
		[FieldOffset(20)]
		public uint Support;
		[FieldOffset(24)]
		public string ProductName;
	}

	public enum TWaveInMapper : uint
	{
		WaveInWaveMapper = 0xffffffff
	}

	/// <summary>
	/// This struct has no Support field, unlike TWaveOutInfo, so ProductName moves up to offset 20.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
	public struct TWaveInInfo
	{
		[FieldOffset(0)]
		public uint ManufacturerID;
		[FieldOffset(4)]
		public uint ProductID;
		[FieldOffset(8)]
		public uint DriverVersion;
		[FieldOffset(12)]
		public uint Formats;
		[FieldOffset(16)]
		public uint Channels;
		[FieldOffset(20)]
		public string ProductName;
	}
}
