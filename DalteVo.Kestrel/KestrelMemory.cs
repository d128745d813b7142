/*
 * Holds an interval set with free-text remarks and a load time, and saves or restores the whole
 * object as XML through XmlSerializer. It infers the device model from which field names the
 * interval set contains, working it out on first read and caching it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace DalteVo.Kestrel
{
	public class KestrelMemory
	{
		IntervalSet intervalSet;
		KestrelModel model;
		string remarks = "";
		/// <summary>
		/// Set at construction; on load, the stored value replaces it through the setter.
		/// </summary>
		DateTime loadDate = DateTime.Now;

		public KestrelMemory()
		{ }


		public IntervalSet IntervalSet
		{
			get { return intervalSet; }
			set { intervalSet = value; }

		}

		public KestrelModel Model
		{
			get
			{
				// Model has no setter, so XmlSerializer does not store it and it is derived again
				// after loading; this needs IntervalSet to be set.
				if (model != KestrelModel.NotSet)
					return model;

				// Tests run in order and the first match wins: a set with both TWL and WBGT yields
				// K4400, while one with CW and WBGT but no MO, HR or TWL yields K4600.
				List<string> strList = new List<string>(intervalSet.FieldNames);
				if (strList.Contains("MO"))
				{
					model = KestrelModel.K4250;
				}
				else if (strList.Contains("HR"))
				{
					model = KestrelModel.K4200;
				}
				else if (strList.Contains("TWL"))
				{
					model = KestrelModel.K4400;
				}
				else if (strList.Contains("CW") &&
							strList.Contains("WBGT"))
					model = KestrelModel.K4600;
				else if (strList.Contains("CW"))
					model = KestrelModel.K4500;
				else if (strList.Contains("AV"))
					model = KestrelModel.K4100;
				else if (strList.Contains("EV"))
					model = KestrelModel.K4300;
				else
					model = KestrelModel.K4000;

				return model;
			}
		}

		[XmlText]
		public string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}

		public DateTime LoadDate
		{
			get { return loadDate; }
			set { loadDate = value; }
		}


		public void SaveToXml(string fileName)
		{
			XmlSerializer mySerializer = new XmlSerializer(typeof(KestrelMemory));
			// An existing file of that name is overwritten.
			using (StreamWriter myWriter = new StreamWriter(fileName))
			{
				mySerializer.Serialize(myWriter, this);
			}
		}

		/// <summary>
		/// A missing file throws FileNotFoundException and is not created.
		/// </summary>
		public static KestrelMemory LoadFromXml(string fileName)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(fileName, FileMode.Open);
				XmlSerializer mySerializer = new XmlSerializer(typeof(KestrelMemory));
				KestrelMemory memory = (KestrelMemory)mySerializer.Deserialize(fs);
				// XML parsing turns CRLF line breaks into LF, so this puts CRLF back into the
				// remarks text.
				memory.remarks = memory.remarks.Replace("\n", "\r\n");
				return memory;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}
	}
}
