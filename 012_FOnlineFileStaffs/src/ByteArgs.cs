namespace FOnlineFileStaffs
{
	/// <summary>Progress of a download: downloaded is the size of the last chunk, total the whole length.</summary>
	public class ByteArgs
	{
		public int downloaded;

		public int total;
	}

	public delegate void BytesDownloadedEventHandler(ByteArgs e);
}
