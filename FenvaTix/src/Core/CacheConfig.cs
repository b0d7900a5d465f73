/*
 * Builds the Core cache folder under the given directory. Init then creates that folder and its
 * data and qos subfolders, and stores those two paths in public fields, which stay null until Init
 * runs.
 */
using System.IO;


namespace FenvaTix.Core
{
	public class CacheConfig
	{
		public string classDataCachePath;
		public string rtcQoSLogPath;

		private string cacheDir;

		public CacheConfig(string dir)
		{
			cacheDir = dir + "\\Core";
		}

		public void Init()
		{
			if(!Directory.Exists(cacheDir))
			{
				Directory.CreateDirectory(cacheDir);
			}

			classDataCachePath = cacheDir + "\\data";
			if(!Directory.Exists(classDataCachePath))
			{
				Directory.CreateDirectory(classDataCachePath);
			}

			rtcQoSLogPath = cacheDir + "\\qos";
			if(!Directory.Exists(rtcQoSLogPath))
			{
				Directory.CreateDirectory(rtcQoSLogPath);
			}
		}
	}
}
