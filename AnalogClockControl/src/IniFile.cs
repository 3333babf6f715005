/*
 * Wraps the Windows kernel32 profile functions to read and write string values under named
 * sections and keys in one INI file, whose path is fixed at construction.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;
//
//THIS IS CLASS FOR MANIPULATING WITH INI FILE
//

namespace AnalogClockControl
{
    public class IniFile
    {
        
        public string path;
        
        [DllImport("kernel32")]         //Write INI VALUE (String) 

        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]         //Read ini VALUE(String)



        private static extern int GetPrivateProfileString(string section, string key,
            string def, System.Text.StringBuilder retVal, int size, string filePath);



        public IniFile(string INIPath)          //Method
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)                         //INI WRITE VALUE 
        {
            // Writes through to the file on each call; the result of the native call is ignored.
            AnalogClockControl.IniFile.WritePrivateProfileString(Section, Key, Value, this.path);

        }

        public string IniReadValue(string Section, string Key)                          // INI READ VALUE 
        {


            // Buffer of 255 characters; the native call truncates longer values to fit.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);

            // Passing an empty default means a missing section or key returns an empty string
            // rather than failing.
            int i = AnalogClockControl.IniFile.GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();

        }
    }
}
