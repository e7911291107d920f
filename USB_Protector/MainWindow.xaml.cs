/*
 * Checks removable drives for an autorun.inf whose open= line names a file, and hands that file to
 * FileAnalysis when it is judged a threat. The constructor adds the result columns to both tables,
 * checks the removable drives already present, and starts a WMI watcher for USB devices that
 * arrive later. The watcher callback runs off the UI thread, maps USB disks to drive roots and
 * marshals each root to AutorunFinder through the Dispatcher. A manual scan fills the list from
 * DriveScan, and the Delete and Unhide buttons act on the selected row.
 */
namespace USB_Protector {
    using System;
    using SecurityEngine;
    using drvsc;
    using System.IO;
    using System.Management;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Imaging;
    using System.Windows.Media.Effects;
    using System.Collections.Generic;

    public partial class MainWindow : System.Windows.Window {
        public List<DriveInfo> DriveList;
        /// <summary>
        /// Last drive root, such as "E:\", found by USBInserted; it is overwritten for every
        /// logical disk visited.
        /// </summary>
        private string DetectedDrive;
        /// <summary>
        /// analysis backs the automatic autorun check, while scan backs the manual scan list used
        /// by Delete and Unhide.
        /// </summary>
        private FileAnalysis analysis = new FileAnalysis();
        private AboutWindow MesageWind = new AboutWindow();
        private DriveScan scan = new DriveScan();
        /// <summary>
        /// Stays null if building the watcher fails, which the error path checks before stopping
        /// it.
        /// </summary>
        private ManagementEventWatcher watcher = null;
        private string autorun;
        /// <summary>
        /// Drive root plus the open= value, read by TargetAction.
        /// </summary>
        private string Target;

        public MainWindow() {
            InitializeComponent();
             // Both tables need these columns before DeviceDetective runs, because that call can
             // already reach analysis through TargetAction.
             analysis.FileTable.Columns.Add("Threat", typeof(string));
                analysis.FileTable.Columns.Add("Type", typeof(string));
                analysis.FileTable.Columns.Add("Status", typeof(string));
                scan.FileTable.Columns.Add("Threat", typeof(string));
                scan.FileTable.Columns.Add("Type", typeof(string));
                scan.FileTable.Columns.Add("Status", typeof(string));
            // Drives already plugged in are checked here; the watcher only reports devices that
            // arrive later.
            DeviceDetective();
            USBInsert();
        }
        private void USBInsert() {
            WqlEventQuery q;
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;
            try {
                q = new WqlEventQuery();

                q.EventClassName = "__InstanceCreationEvent";

                // WMI polls for new instances every 3 seconds, so a device can be reported up to
                // about that long after it appears.
                q.WithinInterval = new TimeSpan(0, 0, 3);

                q.Condition = @"TargetInstance ISA 'Win32_USBControllerdevice'";

                watcher = new ManagementEventWatcher(scope, q);

                watcher.EventArrived += new EventArrivedEventHandler(USBInserted);

                watcher.Start();
               

                // SECURED is shown only after Start succeeds; on an exception the message is shown
                // and, if the watcher was created, the status switches to DANGER.
                StatusSafe();

            } catch (Exception c) {
                MessageBox.Show(c.Message);
                if (watcher != null) {
                    StatusAlert();
                    watcher.Stop();
                }
            }
        }
        /// <summary>
        /// Runs on a WMI thread. Walks USB disk drives to their partitions and then to logical
        /// disks, so one USB disk with two partitions yields two drive roots, each checked
        /// separately.
        /// </summary>
        public void USBInserted(object sender, EventArrivedEventArgs e) {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"select * from Win32_DiskDrive where InterfaceType='USB'");
            foreach (ManagementObject DiskDriveInfo in searcher.Get()) {
                ManagementObjectSearcher diskSearcher = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + DiskDriveInfo["DeviceID"] + "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition");

                foreach (ManagementObject partition in diskSearcher.Get()) {
                    ManagementObjectSearcher driveSearcher = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} WHERE AssocClass =Win32_LogicalDiskToPartition");

                    foreach (ManagementObject drive in driveSearcher.Get()) {
                        // name is a drive letter such as "E:", so appending the backslash gives
                        // the root that AutorunFinder prefixes to file names.
                        DetectedDrive = drive["name"] + @"\";
                        // Copied to a local so the lambda captures this drive rather than the
                        // shared field, which a later loop pass may overwrite.
                        string foundDrive = DetectedDrive;
                        // Invoke blocks this thread until the check ends on the UI thread, which
                        // is needed because the check touches controls.
                        Dispatcher.Invoke(new Action(() => AutorunFinder(foundDrive)));
                    }
                }
            }
        }
        /// <summary>
        /// Reads autorun.inf and stops at the first line containing open=; that line with every
        /// "open=" removed, appended to the drive root, becomes Target. For example, open=setup.exe
        /// on E:\ gives E:\setup.exe. The no-threat message appears when the file is absent, has no
        /// open= line, or the target is not verified.
        /// </summary>
        public void AutorunFinder(string DriveName) {
            string Locator = DriveName + "autorun.inf";
            bool threat = false;
            if (File.Exists(Locator)) {
                string line;

                StreamReader file = new StreamReader(Locator);
                while ((line = file.ReadLine()) != null) {
                    if (line.Contains("open=")) {
                        autorun = line.Replace("open=", "");
                        Target = DriveName + autorun;
                        threat = TargetAction();
                        break;
                    }
                }
                file.Close();
            }
            if (!threat) {
                MessageBox.Show("Drive :" + DriveName + " No threat Detected in Primary scan");
            }
        }
        /// <summary>
        /// When Target is verified, the list is bound to the analysis table and Delete and Unhide
        /// are hidden, because those buttons index scan.FileList instead. The current row count is
        /// passed to Kill. Returns true once verified, whether or not Kill succeeds.
        /// </summary>
        private bool TargetAction() {
            if (analysis.VarifyTarget(Target)) {
                listView1.ItemsSource = analysis.FileTable.DefaultView;
                ButtonDelete.Visibility = System.Windows.Visibility.Hidden;
                ButtonUnhide.Visibility = System.Windows.Visibility.Hidden;
                int next = listView1.Items.Count;
                MessageBox.Show("Threat Detected" + Target);
                if (analysis.Kill(Target, next)) {
                    listView1.Items.Refresh();
                    MessageBox.Show("Threat Deleted");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only drives whose DriveType is Removable are checked.
        /// </summary>
        public void DeviceDetective() {
            System.IO.DriveInfo[] Drives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo Drive in Drives) {
                if (Drive.DriveType == System.IO.DriveType.Removable) {
                    AutorunFinder(Drive.Name);
                }
            }
        }
       public void StatusSafe() {
        ImageSecurity.Source = new BitmapImage(new Uri("pack://application:,,,/USB Protector;component/Images/img-secure.png"));
        LabelStatus.Foreground = Brushes.LimeGreen;
        LabelStatus.Content = "SECURED";
        LabelStatusDescription.Foreground = Brushes.LimeGreen;
        LabelStatusDescription.Content = "RTS™ Engine is Running";
    }
    public void StatusAlert() {
        ImageSecurity.Source = new BitmapImage(new Uri("pack://application:,,,/USB Protector;component/Images/img_error.png"));
        LabelStatus.Foreground = Brushes.Red;
        LabelStatus.Content = "DANGER";
        LabelStatusDescription.Foreground = Brushes.Tomato;
        LabelStatusDescription.Content = "RTS™ Engine has stopped";
        MessageBox.Show("Alert!. RTS™ Engine has stopped");
    }
    /// <summary>
    /// The selected index is used for both scan.FileList and scan.FileTable, so the two must stay
    /// in the same order. With no selection the index is -1, and the catch then shows "File not
    /// found", as it does for any other failure.
    /// </summary>
    private void RemoveAttributes() {
        try {
            int rowIndex = listView1.SelectedIndex;
            string readSelection;
            readSelection = scan.FileList[rowIndex].ToString();
            FileInfo file = new FileInfo(readSelection);
            if ((File.GetAttributes(readSelection) & FileAttributes.System) == FileAttributes.System) {
                file.Attributes = file.Attributes & ~FileAttributes.System;
            }
            else {
                if ((File.GetAttributes(readSelection) & FileAttributes.System) == FileAttributes.System) {
                    file.Attributes = file.Attributes & ~FileAttributes.Hidden;

                }
            }
            // Hidden is cleared here regardless of which branch ran above.
            file.Attributes = file.Attributes & ~FileAttributes.Hidden;
            scan.FileList.RemoveAt(rowIndex);
            scan.FileTable.Rows[rowIndex].Delete();
            listView1.Items.Refresh();
        } catch {
            MessageBox.Show("File not found");
        }
    }
    /// <summary>
    /// Deletes the selected file from disk, then removes its entry from the list and the table at
    /// the same index; any failure shows "File not found".
    /// </summary>
    private void DeleteItem() {
        try {
            int rowIndex = listView1.SelectedIndex;
            string readSelection;
            readSelection = scan.FileList[rowIndex].ToString();
            File.Delete(readSelection);
            scan.FileList.RemoveAt(rowIndex);
            scan.FileTable.Rows[rowIndex].Delete();
            listView1.Items.Refresh();
        } catch {
            MessageBox.Show("File not found");
        }
    }
    private void BlurWindow(Window mywindow) {
            BlurEffect blur = new BlurEffect();
            // Radius 5 gives a visible blur while the window is inactive or covered by the About
            // window.
            blur.Radius = 5;
            mywindow.Effect = blur;
        }
        public void RemoveBlur(Window MyWin) {
            MyWin.Effect = null;
        }
        /// <summary>
        /// The finally block closes the main window and MesageWind whether or not stopping the
        /// watcher throws.
        /// </summary>
        private void label1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            try {
                watcher.Stop();
            } catch {
                Close();
            } finally {
                Close();
                MesageWind.Close();
            }
        }
        /// <summary>
        /// Also runs when the window closes by other means; a null or failing watcher is ignored by
        /// the empty catch.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);
            try {
                watcher.Stop();
            } catch {
            } finally {
                MesageWind.Close();
            }
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            DragMove();
        }
        private void LabelMinimise_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            WindowState = System.Windows.WindowState.Minimized;
        }
        private void LabelClose_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            LabelClose.Foreground = System.Windows.Media.Brushes.Red;
        }
        private void LabelClose_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            LabelClose.Foreground = System.Windows.Media.Brushes.LightGray;
        }

        private void LabelMinimise_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            LabelMinimise.Foreground = System.Windows.Media.Brushes.LightGray;
        }

        private void LabelMinimise_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            LabelMinimise.Foreground = System.Windows.Media.Brushes.Orange;
        }

        private void ButtonAnalyse_Click(object sender, System.Windows.RoutedEventArgs e) {
            // Old results are cleared before binding and scanning, so rows from an earlier scan
            // are not shown again.
            scan.FileTable.Clear();
            listView1.ItemsSource = scan.FileTable.DefaultView;
            scan.FScanner();
            listView1.Items.Refresh();
            // Delete and Unhide appear only when the scan found files; otherwise the user is told
            // nothing was found.
            if (scan.FileList.Count != 0) {
                ButtonDelete.Visibility = System.Windows.Visibility.Visible;
                ButtonUnhide.Visibility = System.Windows.Visibility.Visible;
            }
            else {
                MessageBox.Show("No threat found. USB Protector recommends an Antivirus Scan to confirm");
            }
        }

        private void ButtonScan_Click(object sender, System.Windows.RoutedEventArgs e) {
            DeviceDetective();
        }

        private void ButtonUnhide_Click(object sender, System.Windows.RoutedEventArgs e) {
            RemoveAttributes();
        }

        private void ButtonDelete_Click(object sender, System.Windows.RoutedEventArgs e) {
            DeleteItem();
        }

        private void ButtonAbout_Click(object sender, System.Windows.RoutedEventArgs e) {
            // A new About window is shown each time, not MesageWind; the main window stays
            // disabled and blurred until it is activated again.
            AboutWindow AB = new AboutWindow();
            BlurWindow(MainWind);
            MainWind.IsEnabled = false;
            AB.Show();
        }

        private void MainWind_Activated(object sender, EventArgs e) {
            // Undoes the blur and the disabling applied by ButtonAbout_Click and
            // MainWind_Deactivated.
            MainWind.IsEnabled = true;
            RemoveBlur(MainWind);
        }

        private void MainWind_Deactivated(object sender, EventArgs e) {
            BlurWindow(MainWind);
        }
    }
}
