/*
 * Fills a new instance of T from one INI section by reflection, using each public property name as
 * the key. int and uint properties are read with GetPrivateProfileInt, defaulting to 0. Every
 * other property is given the string value, defaulting to empty, so T needs a public parameterless
 * constructor and only int, uint or string properties. Any exception is logged as fatal and
 * default(T) is returned. IniAccessClass adds no members.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RecCore.FileIO
{
	/// <summary>
	/// iniファイルアクセスクラス(リフレクション処理版)
	/// </summary>
	public class IniAccessClass_Base
	{
		[DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpDefault,
			StringBuilder lpReturnString,
			uint nSize,
			string lpFileName);

		[DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileInt(
			String lpAppName,
			string lpKeyName,
			int nDefault,
			string lpFileName);
		
		/// <summary>
		/// iniファイルから設定値を取得 
		/// ※引数usingsection: 文字列
		/// </summary>
		/// <param name="section">セクション名</param>
		/// <param name="filepath">iniファイルのパス</param>
		/// <returns>取得設定クラス</returns>
		public static T Read<T>(string section,string filepath)
		{

			VeltaRel.FileIO.SystemLogClass SystemLogClass = new VeltaRel.FileIO.SystemLogClass();

			try
			{
				// クラスのインスタンス作成
				T ClassObj = (T)Activator.CreateInstance(typeof(T));

				foreach (PropertyInfo prop in typeof(T).GetProperties())
				{
					if (prop.PropertyType == typeof(int))
					{
						// The path is made absolute because the Win32 profile functions look for a
						// bare file name in the Windows directory.
						prop.SetValue(ClassObj, (int)GetPrivateProfileInt(section, prop.Name, 0, System.IO.Path.GetFullPath(filepath)), null);
					}
					else if (prop.PropertyType == typeof(uint))
					{
						prop.SetValue(ClassObj, GetPrivateProfileInt(section, prop.Name, 0, System.IO.Path.GetFullPath(filepath)), null);
					}
					else
					{
						StringBuilder sb = new StringBuilder(1024);
						// The 1024-character buffer caps each value, and longer values come back
						// truncated.
						GetPrivateProfileString(section, prop.Name, "", sb, (uint)sb.Capacity, System.IO.Path.GetFullPath(filepath));
						prop.SetValue(ClassObj, sb.ToString(), null);
					}
				}
				return ClassObj;
			}
			catch (Exception ex)
			{
				// 圧倒的失敗
				SystemLogClass.FatalFormat(64604014, ex.Message);
				return default(T);
			}
		}
		
	}

	/// <summary>
	/// iniファイルアクセスクラス
	/// </summary>
	public class IniAccessClass : IniAccessClass_Base
	{
	}
}
