namespace eTransAgentCfg
{
	/// <summary>
	/// The download page. Its Enabled box does what the upload page's does: it saves the profile
	/// and reloads it, so the advanced and scheduler pages follow.
	/// </summary>
	public class DownloadSettings : UploadSettings
	{
		public DownloadSettings()
		{
			this.Name = "DownloadSettings";
		}
	}
}
