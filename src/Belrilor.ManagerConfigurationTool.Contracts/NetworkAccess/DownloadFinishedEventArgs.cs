/*
 * Event data reporting how a download ended: a success flag, an abort flag and a message. The
 * constructor sets all three through protected setters, so other code can only read them.
 */
using System;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
	public class DownloadFinishedEventArgs : EventArgs
	{
		private bool success;
		private bool abort;
		private string message;
		public bool Success
		{
			get
			{
				return this.success;
			}
			protected set
			{
				this.success = value;
			}
		}
		public bool Abort
		{
			get
			{
				return this.abort;
			}
			protected set
			{
				this.abort = value;
			}
		}
		public string Message
		{
			get
			{
				return this.message;
			}
			protected set
			{
				this.message = value;
			}
		}
		/// <summary>
		/// Stores any combination of the two flags and a null message as given, without checks.
		/// </summary>
		public DownloadFinishedEventArgs(bool success, bool abort, string message)
		{
			this.Success = success;
			this.Abort = abort;
			this.Message = message;
		}
	}
}
