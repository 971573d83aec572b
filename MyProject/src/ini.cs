/*
 * Reads and writes an INI file through the kernel32 private-profile functions, using the path
 * given at construction.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

class Ini
{
	[DllImport("kernel32")]
	private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);  
	[DllImport("kernel32")]
	private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);  
	
	string Path;  
	public Ini(string INIPath)
	{
		Path = INIPath;
	}   

	//写INI文件  
	public void Writue(string Section, string Key, string Value)
	{   
		WritePrivateProfileString(Section, Key, Value, this.Path);
	}  

	//读取INI文件  
	public string ReadValue(string Section,string Key)
	{   
		// Values longer than the 255-character buffer are truncated, and a missing key returns "".
		StringBuilder temp = new StringBuilder(255);   
		GetPrivateProfileString(Section, Key, "", temp, 255, this.Path);   
		return temp.ToString();   
	}
    //删除节
    public void EraseSection(string Section)
    {
        // A null key removes the whole section.
        WritePrivateProfileString(Section, null, null, this.Path);
    }
}
