/*
 * Gives a form access to its document's database and editor, and stores one text value under
 * DictionaryKey. When AutoCAD.Document is set, the text lives in the document's named-object
 * parameter dictionary under that key. Otherwise it goes to a file whose name is the key itself.
 * SaveFunction returns the stored text, or an empty string when nothing is found, and LoadFunction
 * stores the given text. Both pick the store through inAutoCAD on every call.
 */
using System.Windows.Forms;
using NorreLia.Application;
using NorreLia.IO;
namespace NorreLia.UserInterface
{
	/*********************************************************************/
	//NAME    : Form
	/*********************************************************************/
	public class Form : FormBase
	{
		/*********************************************************************/
		//NAME    : Document
		/*********************************************************************/
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Browsable(false)]
		public Document Document
		{
			get;
			set;
		}

		/*********************************************************************/
		//NAME    : Database
		/*********************************************************************/
		public Database Database
		{
			// Document must be assigned first: with Document null, this getter and Editor throw
			// NullReferenceException.
			get
			{
				return Document.Database;
			}
		}

		/*********************************************************************/
		//NAME    : Editor
		/*********************************************************************/
		public Editor Editor
		{
			get
			{
				return Document.Editor;
			}
		}

		/*********************************************************************/
		//NAME    : inAutoCAD
		//DESC    : true=running under AutoCAD
		/*********************************************************************/
		private bool inAutoCAD
		{
			get
			{
				// Evaluated on each call, so the store used by SaveFunction and LoadFunction
				// follows AutoCAD.Document at that moment.
				return AutoCAD.Document != null;
			}
		}

		/*********************************************************************/
		//NAME    : FileName
		//PURPOSE : AutoCAD外で使用する保存先ファイル名
		/*********************************************************************/
		private string FileName
		{
			get
			{
				// Concatenating with "" turns a null DictionaryKey into an empty string, so the
				// file name is never null.
				return DictionaryKey + "";
			}
		}

		/*********************************************************************/
		//NAME    : SaveFunction
		/*********************************************************************/
		private string SaveFunction()
		{
			//AutoCAD上の場合パラメータ辞書から直接読み込む
			if (inAutoCAD == true)
			{
				var s = string.Empty;
				// Inside AutoCAD but with no Document on this form, the dictionary is not touched
				// and an empty string is returned.
				if (Document != null)
				{
					s = (string)Document.Database.NamedObjects.Parameters[DictionaryKey];
					// A null entry is mapped to an empty string, so callers never receive null
					// from this branch.
					if (s == null)
					{
						s = string.Empty;
					}
				}
				return s;
			}

			//AutoCAD外の場合ファイルから読み込む
			var s2 = string.Empty;
			// A missing file yields an empty string instead of a read.
			if (File.Exists(FileName) == true)
			{
				s2 = File.Read(FileName);
			}
			return s2;
		}

		/*********************************************************************/
		//NAME    : LoadFunction
		/*********************************************************************/
		private void LoadFunction(string value)
		{
			//AutoCAD上の場合パラメータ辞書に直接書き込む
			if (inAutoCAD == true)
			{
				// With no Document, the value is dropped without error.
				if (Document != null)
				{
					Document.Database.NamedObjects.Parameters[DictionaryKey] = value;
				}
			}
			//AutoCAD外の場合ファイルに書き込む
			else
			{
				// Writes to the file named by the key, the same file the read path checks with
				// File.Exists.
				File.Write(FileName, value);
			}
		}
	}
}
