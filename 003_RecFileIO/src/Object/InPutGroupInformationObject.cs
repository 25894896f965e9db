/*
 * Extends GroupObject with colors for the code, name and mail address cells, an error flag, an
 * update-target string, a number, a remark and a SendMailAddressObject. The Address field starts
 * as a new object, so mail_address reads through it. If a caller sets Address to null,
 * mail_address returns an empty string.
 */
using System.Drawing;

using RecCore.Object;

namespace RecFileIO.Object
{
	public class InPutGroupInformationObject : GroupObject
	{
		#region フィールド

		protected string _group_name_old = string.Empty;
		protected string _IsUpDateTarget = "";

		protected Color _CdColorSetting = Color.White;
		protected Color _NameColorSetting = Color.White;
		protected Color _MailAddressColorSetting = Color.White;

		protected bool _IsError;

		protected SendMailAddressObject _address = new SendMailAddressObject();

		public virtual SendMailAddressObject Address
		{
			get { return _address; }
			set { _address = value; }
		}

		protected string _number = string.Empty;
		protected string _remark = string.Empty;
		#endregion


		public virtual string number
		{
			get { return _number; }
			set { _number = value; }
		}
		public virtual string mail_address
		{
			get
			{
				// This property is read-only, so to change the address a caller edits or replaces
				// Address.
				return _address == null ? string.Empty : ((SendMailAddressObject_Property)_address).mail_address;
			}
		}
		public virtual string remark
		{
			get { return _remark; }
			set { _remark = value; }
		}

		public virtual Color CdColorSetting
		{
			get { return _CdColorSetting; }
			set { _CdColorSetting = value; }
		}

		public virtual Color NameColorSetting
		{
			get { return _NameColorSetting; }
			set { _NameColorSetting = value; }
		}

		public virtual Color MailAddressColorSetting
		{
			get { return _MailAddressColorSetting; }
			set { _MailAddressColorSetting = value; }
		}

		public virtual bool IsError
		{
			get { return _IsError; }
			set { _IsError = value; }
		}

		public virtual string IsUpDateTarget
		{
			get { return _IsUpDateTarget; }
			set { _IsUpDateTarget = value; }
		}

		/// <summary>
		/// This is a shallow copy that shares the same SendMailAddressObject instance, so editing
		/// its contents through either copy shows in both. Replacing Address on one copy does not
		/// affect the other.
		/// </summary>
		public InPutGroupInformationObject Clone()
		{
			return (InPutGroupInformationObject)this.MemberwiseClone();
		}
	}
	
}
