/*
 * Reports messages to the user and records them in a text log. HandleError shows a message box
 * whose icon and caption follow the severity level, then passes the same text to WriteLog.
 * WriteLog stamps the text with the current time and level name and appends it to the file at
 * LogPath, creating the file first if it is absent. Overloads without a level use the value stored
 * in ErrLevel.
 */
namespace DataFlowAnalyse
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public class ErrorHandle
    {
        private string LogPath = "";
        /// <summary>
        /// Used by the overloads that take no level; until ErrLevel is set it holds the enum's zero
        /// value.
        /// </summary>
        private Level level;

        public string LPath
        {
            get
            {
                return this.LogPath;
            }
            set
            {
                this.LogPath = value;
            }
        }

        public Level ErrLevel
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public ErrorHandle()
        {
        }

        public ErrorHandle(string path)
        {
            this.LogPath = path;
        }

        public bool HandleError(string info)
        {
            return this.HandleError(info, this.level);
        }

        /// <summary>
        /// Any level other than Info, Warning or Excep, Error included, gets the Hand icon. The box
        /// blocks until dismissed, and only then is the log written; the result is always true,
        /// whatever WriteLog reports.
        /// </summary>
        public bool HandleError(string info, Level lv)
        {
            MessageBoxIcon icon;
            if (lv == Level.Info)
            {
                icon = MessageBoxIcon.Asterisk;
            }
            else if (lv == Level.Warning)
            {
                icon = MessageBoxIcon.Exclamation;
            }
            else if (lv == Level.Excep)
            {
                icon = MessageBoxIcon.Hand;
            }
            else
            {
                icon = MessageBoxIcon.Hand;
            }
            MessageBox.Show(info, this.GetLevelString(lv), MessageBoxButtons.OK, icon);
            this.WriteLog(info, lv);
            return true;
        }

        public string GetLevelString()
        {
            return this.GetLevelString(this.level);
        }

        /// <summary>
        /// A level outside the four tested gives an empty string, which leaves the caption blank
        /// and the level field of the log line empty.
        /// </summary>
        public string GetLevelString(Level lv)
        {
            if (lv == Level.Info)
            {
                return "Info";
            }
            if (lv == Level.Warning)
            {
                return "Warning";
            }
            if (lv == Level.Error)
            {
                return "Error";
            }
            if (lv == Level.Excep)
            {
                return "Exception";
            }
            return "";
        }

        public bool WriteLog(string info)
        {
            return this.WriteLog(info, this.level);
        }

		/// <summary>
		/// Returns true only when writing threw: the exception is printed to the console and
		/// swallowed. Each line is the 24-hour timestamp in year-month-day hour:minute:second form,
		/// two spaces, the level name, two spaces, then the text.
		/// </summary>
		public bool WriteLog(string info, Level lv)
		{
			bool failed = false;
			try
			{
				if (!System.IO.File.Exists(LogPath))
				{
					using (StreamWriter writer = System.IO.File.CreateText(this.LogPath))
					{
						info = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + GetLevelString(lv) + "  " + info;
						writer.WriteLine(info);
						writer.Flush();
						writer.Close();
					}
				}
				else
				{
					using (StreamWriter writer = System.IO.File.AppendText(this.LogPath))
					{
						info = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + GetLevelString(lv) + "  " + info;
						writer.WriteLine(info);
						writer.Flush();
						writer.Close();
					}
				}
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception.ToString());
				failed = true;
			}
			return failed;
		}
	}
}
