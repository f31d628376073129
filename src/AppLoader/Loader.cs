/*
 * Holds an application download request and a logger; the one-argument constructor chains to the
 * two-argument one with a newly created Logger.
 */
using System.Collections.Concurrent;

namespace NorteTia.API.AppLoader
{
	public class Loader
	{
		/// <summary>
		/// Only this class can set it, so it keeps the constructor's value.
		/// </summary>
		public ApplicationDownloadRequest DownloadRequest { get; private set; }
		public NorteTia.API.Logging.Logger Log { get; set; }

		public Loader(ApplicationDownloadRequest _DownloadRequest)
			: this(_DownloadRequest, new NorteTia.API.Logging.Logger()) { }

		public Loader(ApplicationDownloadRequest _DownloadRequest, NorteTia.API.Logging.Logger _Log)
		{
			DownloadRequest = _DownloadRequest;
			Log = _Log;
		}
	}
}
