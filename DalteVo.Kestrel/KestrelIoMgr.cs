#region Using Declarations
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System;
#endregion


/// <summary>
/// Namespace for Communications client classes for Kestrel meters
/// </summary>
namespace DalteVo.Kestrel
{
    #region Serializing utility class
    /// <summary>
    /// Class to hold interval data
    /// </summary>
    public class IntervalSet
    {
        /// <summary>
        /// Allows construction of Serializable interval data. Internal tool - do not use in production code.
        /// Call with no parameters, then populate fields to prepare to be serialized.
        /// </summary>
        public IntervalSet()
        {
        }

        /// <summary>
        /// Allows construction of Serializable interval data. Internal tool - do not use in production code.
        /// </summary>
        /// <param name="intervals"/>
        /// The interval records that were read
        /// <param name="fields"/>
        /// The names of the fields (column headers)
        /// <param name="units"/>
        /// The units that the displayed values are shown in
        public IntervalSet(IntervalData[] intervals,string[] fields,string[] units)
        {
            // The arrays are stored as given, not copied, so later changes by the caller show up
            // in the saved output.
            this.intervals = intervals;
            this.fieldNames = fields;
            this.fieldUnits = units;
        }


        private string[] fieldNames;
        private string[] fieldUnits;
        private IntervalData[] intervals;

        /// <summary>
        /// Array of names for the fields, initially in the order the meter read, but sorted if output as csv or txt.
        /// </summary>
        public string[] FieldNames
        {
            get { return fieldNames; }
            set { fieldNames = value; }
        }

        /// <summary>
        /// Array of units for the fields, initially in the order the meter read, but sorted if output as csv or txt.
        /// </summary>
        public string[] FieldUnits
        {
            get { return fieldUnits; }
            set { fieldUnits = value; }
        }

        /// <summary>
        /// The records of interval data.
        /// </summary>
        [XmlElement("IntervalData")]
        public IntervalData[] Intervals
        {
            get { return intervals; }
            set { intervals = value; }
        }

        /// <summary>
        /// Save the interval data to a text file in xml format. This is the preferred format to use when
        ///   importing into Excel and other spreadsheets.
        /// </summary>
        /// <param name="fileName"/>
        /// The name of the file to save to. Typically ends in .xml
        public void SaveToXml(string fileName)
        {
            XmlWriterSettings s = new XmlWriterSettings();
            s.Indent = true;
            s.Encoding = System.Text.Encoding.UTF8;
            s.IndentChars = "  ";
            s.CloseOutput = true;
            // CloseOutput makes disposing the XmlWriter also close the StreamWriter from
            // File.CreateText. Without it, the file handle would stay open.
            using(XmlWriter w = XmlWriter.Create(File.CreateText(fileName),s))
            {
                w.WriteStartDocument();
                w.WriteStartElement("KestrelSamples");
                // A null intervals array throws here. An empty array gives a document with only
                // the root element.
                foreach(IntervalData interval in intervals)
                {
                    w.WriteStartElement("KestrelSample");
                    w.WriteStartElement("DateTime");
                    w.WriteValue(interval.DateTime);
                    w.WriteEndElement();
                    for(int p=0;p<interval.PropertyNumbers.Length;p++)
                    {
                        KestrelProperty k=(KestrelProperty)interval.PropertyNumbers[p];
                        // SecondsSince2000 is skipped here because the DateTime element above
                        // already carries the sample time.
                        if(k != KestrelProperty.SecondsSince2000)
                        {
                            // Display names contain spaces, which are not allowed in XML element
                            // names, so they become underscores. Any other character that is
                            // invalid in a name will make WriteStartElement throw.
                            w.WriteStartElement(KestrelProperties.FullNameFromProperty(k).Replace(" ","_"));
                            // PropertyValues is indexed in step with PropertyNumbers, so both
                            // arrays must be the same length and in the same order.
                            w.WriteValue(interval.PropertyValues[p]);
                            w.WriteEndElement();
                        }
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        /// <summary>
        /// Save the interval data to a csv (Comma Separated Values) file, later openable by Excel and most
        ///   spreadsheets.
        /// </summary>
        /// <param name="fileName"/>
        /// The output name for the file. Typically ends in .csv
        public void SaveToCsv(string fileName)
        {
            // The writer is closed in finally so the file is released even if formatting or a
            // property lookup throws partway through. In that case the rows already written remain
            // in the file.
            StreamWriter w=null;
            try
            {
                w=File.CreateText(fileName);
                w.Write("FORMATTED DATE-TIME");
                // fieldNames and fieldUnits are written as separate header rows. They must be the
                // same length and in the same order, or the units will sit under the wrong names.
                foreach(string name in fieldNames)
                {
                    w.Write("," + name);
                }
                w.WriteLine(string.Empty);
                w.Write("YYYY-MM-DD HH:MM:SS");
                foreach(string unit in fieldUnits)
                {
                    w.Write("," + unit);
                }
                w.WriteLine(string.Empty);
                foreach(IntervalData interval in intervals)
                {
                    // Yields the date as zero-padded digits regardless of culture, e.g. 2012-03-05
                    // 07:04:09,385801449. The seconds value is appended with no culture given, so
                    // its digits follow the current culture.
                    w.Write(string.Format("{0}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2},{6}", interval.DateTime.Year, interval.DateTime.Month, interval.DateTime.Day, interval.DateTime.Hour, interval.DateTime.Minute, interval.DateTime.Second,interval.SecondsSince2000));
                    // Starts at 1 because column 0 is taken to be the seconds-since-2000 field,
                    // already written with the date above. This only lines up if fieldNames was
                    // sorted so that SecondsSince2000 comes first; otherwise the first field is
                    // dropped and the seconds value appears under the wrong header.
                    for(int p=1;p < fieldNames.Length;p++)
                    {
                        // The column is looked up by its display name. A name that
                        // PropertyFromName does not recognise yields whatever property it maps to,
                        // and GetProperty then supplies the value.
                        KestrelProperty k=KestrelProperties.PropertyFromName(fieldNames[p]);
                        double d = interval.GetProperty(k);
                        if(double.IsNaN(d))
                        {
                            // A missing value (NaN) is written as *** so the column count stays
                            // the same on every row.
                            w.Write(",***");
                        }
                        else
                        {
                            // The number format comes per property from KestrelProperties. It is
                            // applied with the invariant culture, so a locale with a decimal comma
                            // cannot split one value across two CSV columns.
                            w.Write("," + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:" + KestrelProperties.PropToCsvFormat(k) + "}", d));
                        }
                    }
                    w.WriteLine(string.Empty);
                }
            }
            finally
            {
                if(w != null)
                {
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Saves the interval data but with fixed-width columns, so it's human-readable.
        /// This format can be imported into Excel and spreadsheet software, but has to
        ///   be positioned to import correctly. Microsoft Excel does not choose the right
        ///   import settings by itself, but once the .txt file is opened with the proper
        ///   fixed-width settings, everything works fine in Excel.
        /// </summary>
        /// <param name="fileName"/>
        /// Name of the .txt file to write to.
        public void SaveToTxt(string fileName)
        {
            StreamWriter w=null;
            try
            {
                w=File.CreateText(fileName);
                string line = "FORMATTED DATE-TIME";
                w.Write(line);
                for(int ix=0;ix < fieldNames.Length;ix++)
                {
                    KestrelProperty k=KestrelProperties.PropertyFromName(fieldNames[ix]);
                    // Each header is padded to its property's width, so the header row and data
                    // rows share one column layout.
                    w.Write(PadLeft(fieldNames[ix],KestrelProperties.PropToFieldWidth(k)));
                }
                w.WriteLine(string.Empty);
                line = "YYYY-MM-DD HH:MM:SS";
                w.Write(line);
                int totalWidth = line.Length;
                for(int ix=0;ix < fieldNames.Length;ix++)
                {
                    KestrelProperty k=KestrelProperties.PropertyFromName(fieldNames[ix]);
                    // Indexes fieldUnits by the same ix as fieldNames. A shorter units array
                    // throws IndexOutOfRangeException.
                    w.Write(PadLeft(fieldUnits[ix],KestrelProperties.PropToFieldWidth(k)));
                    // Adds up the header width plus each column width, so the dashed rule under
                    // the units row is exactly as wide as a full data row. For example, 19 chars
                    // for the date header plus two 8-wide columns gives 35 dashes.
                    totalWidth += KestrelProperties.PropToFieldWidth(k);
                }
                w.WriteLine(string.Empty);
                for(int ix=0;ix < totalWidth;ix++)
                {
                    w.Write("-");
                }
                w.WriteLine(string.Empty);
                foreach(IntervalData interval in intervals)
                {
                    // The seconds value is formatted with the invariant culture and right-aligned
                    // to the SecondsSince2000 column width. This takes the place of the first
                    // field column.
                    w.Write(string.Format("{0}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}{6}", interval.DateTime.Year, interval.DateTime.Month, interval.DateTime.Day, interval.DateTime.Hour, interval.DateTime.Minute, interval.DateTime.Second,PadLeft(interval.SecondsSince2000.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),KestrelProperties.PropToFieldWidth(KestrelProperty.SecondsSince2000))));
                    // Like the CSV writer, this starts at 1 because the seconds value was written
                    // right after the date. The header rows above loop from 0, so fieldNames[0]
                    // must be the SecondsSince2000 field for the data columns to line up under
                    // their headers.
                    for(int p=1;p < fieldNames.Length;p++)
                    {
                        KestrelProperty k=KestrelProperties.PropertyFromName(fieldNames[p]);
                        double d = interval.GetProperty(k);
                        if(double.IsNaN(d))
                        {
                            // NaN is padded to the column width like any value, so the fixed-width
                            // columns still align.
                            w.Write(PadLeft("***",KestrelProperties.PropToFieldWidth(k)));
                        }
                        else
                        {
                            // If a formatted value is wider than its column, PadLeft returns it
                            // unchanged and every later column on that row shifts right.
                            w.Write(PadLeft(string.Format("{0:" + KestrelProperties.PropToCsvFormat(k) + "}", d),KestrelProperties.PropToFieldWidth(k)));
                        }
                    }
                    w.WriteLine(string.Empty);
                }
            }
            finally
            {
                if(w != null)
                {
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Right-aligns s within size characters. It never truncates, so strings that are already
        /// size or longer come back as they are. For example, ("12.5", 7) returns "   12.5".
        /// </summary>
        private static string PadLeft(string s,int size)
        {
            // A null s throws here.
            if(s.Length >= size)
            {
                return s;
            }
            StringBuilder sb=new StringBuilder();
            for(int ix=s.Length;ix < size;ix++)
            {
                sb.Append(' ');
            }
            sb.Append(s);
            return sb.ToString();
        }
    }
    #endregion

    ///<summary>
    /// Callback interface, to allow user cancel of long lasting tasks, like downloads
    ///</summary>
    public interface ICallback
    {
        /// <summary>
        /// Call with no parameters; returns true if cancel was requested.
        /// </summary>
        /// <returns/>
        /// True if the user requested that the task be stopped partway through with whatever was done so far.<br/>
        /// False if the the user is still waiting... so the download should continue.
        bool CancelRequested();
    }

    #region Enumerations
    /// <summary>
    /// Lists the types of Kestrel meter, whose meter model number can be read
    /// with the GetDeviceInfo call of CvuCommPort.
    /// </summary>
    public enum KestrelModel
    {
        /// <summary>
        /// Unknown Kestrel Model.
        /// </summary>
        NotSet=0,
        /// <summary>
        /// Kestrel 4000 series. 
        /// </summary>
        K4000=1,
        /// <summary>
        /// These values are the model numbers reported by the meter, so they must not be
        /// renumbered.
        /// </summary>
        K4100=2,
        K4200=3,
        K4250=4,
        K4300=5,
        K4400=6,
        K4500=7,
        K4600=8,
        K3000=9,
        K3500=10,
        KNV=11,
        KHP=12,
        K5500=13,
        Magnesense=14,
        K1000=15
    };
    /// <summary>
    /// Possible values for measured properties, such as Wind Speed, Temperature, etc.
    /// </summary>
    public enum KestrelProperty
    {
        /// <summary>
        /// Nothing.
        /// </summary>
        None=0,                   
        /// <summary>
        /// Linear Wind Speed.
        /// Kestrel 4200FW/4500NV/4600/4600HD
        /// </summary>
        WindSpeed=1,          
        /// <summary>
        /// Air Temperature.
        /// <br/>All Kestrel
        /// </summary>
        Temperature=2,        
        /// <summary>
        /// Wind Chill Temperature.
        /// <br/>Kestrel 4200FW/4500NV/4600/4600HD
        /// </summary>
        WindChill=3,          
        /// <summary>
        /// Relative Humidity.
        /// <br/>Kestrel 4200FW/4500NV/4600/4600HD
        /// </summary>
        RelativeHumidity=4,   
        /// <summary>
        /// Heat Index.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        HeatIndex=5,          
        /// <summary>
        /// Dewpoint Temperature.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        Dewpoint=6,           
        /// <summary>
        /// Wet Bulb Temperature.
        /// <br/>4200FW/4500NV/4600/4600HD
        /// </summary>
        WetBulb=7,            
        /// <summary>
        /// (Absolute) Barometric Pressure.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        BarometricPressure=8, 
        /// <summary>
        /// Altitude (calculated, based on Barometric Pressure).
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        Altitude=9,           
        /// <summary>
        /// Density Altitude.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        DensityAltitude=10,    
        /// <summary>
        /// Magnetic Direction.
        /// <br/>Kestrel 4600 with Magnetic Compass Module
        /// </summary>
        MagneticDirection=11, 
        /// <summary>
        /// True Direction
        /// <br/>Kestrel 4600
        /// </summary>
        TrueDirection=12,     
        /// <summary>
        /// Magnetic Variation
        /// <br/>Kestrel 4600
        /// </summary>
        Variation=13,         
        /// <summary>
        /// Volumetric Air Velocity
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        AirVelocity=14,       
        /// <summary>
        /// Volumetric Air Flow in Cubic Area/Time.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        AirFlow=15,           
        /// <summary>
        /// Area of Fan or Air Duct.
        /// </summary>
        AirFlowShape=16,      
        /// <summary>
        /// A dimension used in computing area of
        /// the air flow: LWH if shape=rectangle,
        /// diameter if circle.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        Dimension1=17,        
        /// <summary>
        /// A dimension used in computing area of
        ///   the air flow:
        ///   W if Shape=rectangle, else 
        /// not used.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        Dimension2=18,        
        /// <summary>
        /// Crosswind Speed.
        /// <br/>Kestrel 4600
        /// </summary>
        CrossWind=19,         
        /// <summary>
        /// Headwind Speed.
        /// <br/>Kestrel 4600
        /// </summary>
        HeadWind=20,          
        /// <summary>
        /// Aim or Orientation of Fan or Duct.
        /// <br/>Kestrel 4600 with Magnetic Compass Module
        /// </summary>
        Heading=21,           
        /// <summary>
        /// Humidity Ratio.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        HumidityRatio=22,     
        /// <summary>
        /// Reference (Absolute) Altitude.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        ReferenceAltitude=23, 
        /// <summary>
        /// Reference (Absolute) Pressure.
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        ReferencePressure=24, 
        /// <summary>
        /// Evaporation Rate.
        /// <br/>Kestrel 4600HD
        /// </summary>
        EvaporationRate=25,   
        /// <summary>
        /// Surface/Concrete (Surface IR) Temperature.
        /// <br/>Kestrel 4600HD
        /// </summary>
        ConcreteTemp=26,      
        /// <summary>
        /// #seconds from 1-1-2000 - not an actual measured
        ///   property, but available for spreadsheets.
        /// </summary>
        SecondsSince2000=27, 
        /// <summary>
        /// Actual air density, in lb/ft3 or kg/m3
        /// </summary>
        AirDensity=28,        
        /// <summary>
        /// Density compared to density at 30% RH, 21.1 Deg C, and 985mbs absolute pressure.
        ///   Basically, a comparison of this air form the meter to air at altitude 500 feet,
        ///   standard.
        /// </summary>
        RelativeAirDensity=29,
        /// <summary>
        /// Equilibrium 
        /// <br/>Kestrel 4500NV/4600/4600HD
        /// </summary>
        Moisture=30,          
        AbsolutePressure=31,  
        /// <summary>
        /// Globe Temperature 
        /// <br/>Kestrel 4600HD
        /// </summary>
        GT=32,                
        /// <summary>
        /// Mean Radiant Temperature 
        /// <br/>Kestrel 4600HD
        /// </summary>
        MRT=33,               
        /// <summary>
        /// Natural Wet Bulb Temperature 
        /// <br/>Kestrel 4600HD
        /// </summary>
        NWB=34,               
        /// <summary>
        /// Wet Bulb Globe Temperature
        /// <br/>Kestrel 4600HD
        /// </summary>
        WBGT=35,              
        /// <summary>
        /// Thermal Work Limit (Time)
        /// <br/>Kestrel 4600HD
        /// </summary>
        TWL=36,               
        /// <summary>
        /// Sweat Correction
        /// <br/>Kestrel 4600HD
        /// </summary>
        SC=37,                
    };
    #endregion
}
