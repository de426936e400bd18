/*
 * Builds a machine fingerprint from WMI hardware data, shows it to the user and checks an
 * activation code against it. GetKey mixes characters of the first IP-enabled adapter's MAC, the
 * C: volume serial and the first processor ID. The expected code is that key passed through
 * strEncryptDES with a fixed key string. A matching code is stored under the current user's
 * registry, where OpenAfterStart and IsActivationValid read it back. User feedback goes into the
 * mess field, which the one-second timer copies to the label and clears after a few ticks.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Management;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.CompilerServices;


namespace Bitmap2Gcode
{
    //*******************************************************************************
    public partial class ActivationF : Form
    {
        //_________________________________________________________________
        private int data;
        /// <summary>
        /// Pending status text; handlers only set it, and timerMess_Tick is the only place that
        /// moves it onto labelMess.
        /// </summary>
        private String mess;
        //_________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActivationF()
        {
            data = 0;
            mess = "";
            InitializeComponent();
        }
        //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActivationF_Load(object sender, EventArgs e)
        {
            // The key is rebuilt from hardware on every load, so it changes if the adapter, volume
            // or CPU changes.
            textKey.Text = GetKey();

            // A previously stored code is pre-filled so the user can see it.
            if (OpenAfterStart() != "")
            {
                textCode.Text = OpenAfterStart();
                
            } 
        }
        //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsActivationValid()
        {
            string str1 = OpenAfterStart();
            // No stored code means not activated, with no hardware query made.
            if (str1 != "")
            {
                string str2 = GetKey();

                // A stored code only passes if it equals the encryption of the key computed on
                // this machine now, so a code copied from another machine fails.
                if (strEncryptDES(str2, "888") == str1)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
       //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetKey()
        {
            string key = "";
            string mac = GetMAC();
            string serNum = GetDiskVolumeSerialNumber();
            string cpu = getCpu();
            // The index runs 1, 4, 7 … 58, which is 20 positions; at each one, the character at
            // that index is appended from each source long enough to have it. A 17-character MAC
            // string gives its characters 1, 4, 7, 10, 13 and 16, interleaved with the other two
            // sources, so the key is at most 60 characters.
            for (int i = 1; i < 60; i = i + 3)
            {
                
                if (mac.Length > i)
                    key = key + mac.Substring(i, 1);
                if (serNum.Length > i)
                    key = key + serNum.Substring(i, 1);
                if (cpu.Length > i)
                    key = key + cpu.Substring(i, 1);
            }
            return key;
        }
       //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string OpenAfterStart()
        {
            string reVal = "";
            RegistryKey rk;
            // OpenSubKey returns null when the subkey does not exist, which leaves the
            // empty-string result.
            rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\BitmapGcode");
            if (rk != null)
                reVal = (string)rk.GetValue("Numer");

            return reVal;
        }
       //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveBeforeExit(string visibility)
        {
            RegistryKey rk1;
            // CreateSubKey opens the subkey or creates it, so the first activation also works.
            rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\BitmapGcode");
            rk1.SetValue("Numer", visibility.ToString());
            rk1.Close();
        }
       //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string strEncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                // The key and IV are both the UTF-8 bytes of the first 8 characters of encryptKey.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                // DES with the provider's default CBC mode and PKCS7 padding; the ciphertext is
                // returned as Base64 so it can be typed and compared as text.
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                mess = "Key nieprawidłowy";
                return encryptString;
            }
        }
        //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMAC()
        {
            ManagementClass mac = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mac.GetInstances();
            // Returns the MAC of the first adapter in WMI enumeration order whose IPEnabled is
            // true, or an empty string if there is none.
            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"] == true)
                {
                    mo.Dispose();
                    return mo["MacAddress"].ToString();
                }
            }
            return "";
        }
       //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetDiskVolumeSerialNumber()
        {
            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""c:""");
            // Get loads the WMI object's properties before VolumeSerialNumber is read.
            disk.Get();
            return disk.GetPropertyValue("VolumeSerialNumber").ToString();
        }
         //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getCpu()
        {
            string strCpu = null;
            ManagementClass mc = new ManagementClass("win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            // Only the first processor instance is read; the loop breaks after it.
            foreach (ManagementObject mo in moc)
            {
                strCpu = mo.Properties["ProcessorId"].Value.ToString();
                break;
            }
            return strCpu;
        }
        //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buActivation_Click(object sender, EventArgs e)
        {
            if (textCode.Text == "")
                mess = "Proszę wpisać kod aktywacyjyn";
            else
                if (textCode.Text == strEncryptDES(GetKey(),"888"))
                {
                    // The code is stored before the form closes so IsActivationValid finds it on
                    // later runs.
                    SaveBeforeExit(textCode.Text);
                    mess = "Program aktywowany.";
                    // Setting DialogResult to OK lets a ShowDialog caller tell success from the
                    // user just closing the window.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    mess = "Kod nieprawidłowy";

                    // A wrong code is cleared so the next attempt starts empty.
                    textCode.Text = "";
                }
        }
        //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buCopy_Click(object sender, EventArgs e)
        {    
            // The generated key goes to the clipboard so the user can paste it elsewhere.
            Clipboard.SetData(DataFormats.Text, (Object)textKey.Text);
            mess = "Dane sakopiowane do schowka";
        }
        //_____________________________________________________________________
         [MethodImpl(MethodImplOptions.NoInlining)]
        private void textKey_Click(object sender, EventArgs e)
        {
            textKey.SelectAll();
        }
        //_____________________________________________________________________
         [MethodImpl(MethodImplOptions.NoInlining)]
        private void buGetCode_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.engraver-shop.example/zamowienie.htm");
        }
        //_____________________________________________________________________
         [MethodImpl(MethodImplOptions.NoInlining)]
        private void timerMess_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms. A new message is shown and the counter reset to 0; unchanged
            // ticks then count 1, 2, 3, and at 3 the label and message are cleared, so a message
            // stays about three seconds.
            if (labelMess.Text != mess)
            {
                labelMess.Text = mess;
                data = 0;
            }
            else
                data++;

            if (data > 2)
            {
                labelMess.Text = "";
                mess = "";
            }
        }
        //_____________________________________________________________________
    }
}
