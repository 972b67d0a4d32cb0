// Stand-in for the outside library KS.Common (not available from any package registry):
// the most-recently-used file list behind File > Recent Files, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace KS.Common
{
    /// <summary>
    /// Implemented by the form that opens a file picked from the recent files menu.
    /// </summary>
    public interface IMRUClient
    {
        void OpenMRUFile(string fileName);
    }

    /// <summary>
    /// Keeps the recent files, newest first, in a submenu and in a text file in the user's
    /// application data folder, so the list is kept between starts.
    /// </summary>
    public class MRUManager
    {
        private IMRUClient m_Client;
        private ToolStripMenuItem m_Menu;
        private readonly List<string> m_Files = new List<string>();

        public int MaxMRULength { get; set; } = 10;

        public int MaxDisplayNameLength { get; set; } = 40;

        private static string StoreFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    Application.ProductName, "RecentFiles.txt");
            }
        }

        public void Initialize(IMRUClient client, ToolStripMenuItem menu)
        {
            m_Client = client;
            m_Menu = menu;
            m_Files.Clear();
            if (File.Exists(StoreFile))
                m_Files.AddRange(File.ReadAllLines(StoreFile).Where(f => f.Length > 0));
            UpdateMenu();
        }

        public void Add(string fileName)
        {
            m_Files.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            m_Files.Insert(0, fileName);
            UpdateMenu();
        }

        public void Remove(string fileName)
        {
            m_Files.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            UpdateMenu();
        }

        private void UpdateMenu()
        {
            if (m_Files.Count > MaxMRULength)
                m_Files.RemoveRange(MaxMRULength, m_Files.Count - MaxMRULength);

            m_Menu.DropDownItems.Clear();
            for (int i = 0; i < m_Files.Count; i++)
            {
                string file = m_Files[i];
                var item = new ToolStripMenuItem((i + 1) + " " + DisplayName(file));
                item.ToolTipText = file;
                item.Click += (sender, e) => m_Client.OpenMRUFile(file);
                m_Menu.DropDownItems.Add(item);
            }
            m_Menu.Enabled = m_Files.Count > 0;

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
                File.WriteAllLines(StoreFile, m_Files);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        /// <summary>
        /// Long paths keep their start and their file name, with "..." between them.
        /// </summary>
        private string DisplayName(string file)
        {
            if (file.Length <= MaxDisplayNameLength)
                return file;
            string name = Path.GetFileName(file);
            int keep = Math.Max(0, MaxDisplayNameLength - name.Length - 4);
            return file.Substring(0, keep) + "..." + Path.DirectorySeparatorChar + name;
        }
    }
}
