using System;
using System.IO;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>Program-wide settings: the server's settings row (com_actions.LoadParams) and the local params.txt.</summary>
    public class DefaultSettings
    {
        public string UpdateURL = string.Empty;
        public string OF_DBName = string.Empty;
        public string FileArchive_Folder = string.Empty;
        public string FileArchive_UploadURL = string.Empty;
        public string FileArchive_Upload_UserName = string.Empty;
        public string FileArchive_Upload_Password = string.Empty;
        public string FileArchive_DownloadURL = string.Empty;
        public string Http_Upload_Username = string.Empty;
        public string Http_Upload_Password = string.Empty;
        public string Http_Upload_BaseURL = string.Empty;
        public string Http_Upload_DirOnRemote = string.Empty;
        public string skinName = string.Empty;

        public bool is_show_pass;
        public bool IsConnectedOF;
        public bool IsForSmall;
        public bool IsPrintTasalbar;
        public bool is_use_strict_pass;

        public int ActiveDiagramTypeID;
        /// <summary>Minutes between update checks.</summary>
        public int update_interval = 60;
        public int suulgats_id = -1;

        /// <summary>Writes params.txt beside the exe in the key|value; form that com_actions reads.</summary>
        public bool CreateOrSaveParamsFile()
        {
            try
            {
                File.WriteAllText(Application.StartupPath + @"\params.txt",
                    "is_show_pass|" + is_show_pass + ";ActiveDiagramTypeID|" + ActiveDiagramTypeID + ";update_interval|" + update_interval + ";");
                return true;
            }
            catch (Exception ex)
            {
                FormPlugin.SetOrShowErrMsg(ex.Message);
                return false;
            }
        }
    }
}
