using System.Net;
using System.Threading;

namespace prirofen
{
/// <summary>
/// Wraps one download so that it can run on its own thread while the caller polls for progress.
/// </summary>
class DownloadThread
{
	string url = "";
	string outfile = "";

	// Constructor of the class  
	public DownloadThread (string url, string outfile)
	{
		this.url = url;
		this.outfile = outfile;
	}

	// This thread gets the data file   
	public void Download()
	{ 
		using (var client = new WebClient()) {
			// Writes straight to outfile as bytes arrive, which is what lets the caller read the
			// partial length.
			try {
				client.DownloadFile(url, outfile);
			}
			catch (WebException e) when (e.InnerException is ThreadAbortException) {
				// A pause aborts this thread; Mono hands the abort on inside a WebException.
			}
		}   
	}   
}
}
