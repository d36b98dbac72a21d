namespace OutlookGui
{
	/// <summary>
	/// A new RalviNia post written from scratch: the share form without an email, so To,
	/// Subject, Tags and the message start empty and Send posts through frmShare.
	/// </summary>
	public class frmNewMsg : frmShare
	{
		public frmNewMsg()
		{
			this.Text = "New Message";
		}

		/// <summary>
		/// A new message reads no email.
		/// </summary>
		public override void ReadOutlookMail()
		{
		}
	}
}
