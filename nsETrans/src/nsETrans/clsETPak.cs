/*
 * Packs a plain text file into a fixed-layout .ETR record file and unpacks one back to text. Every
 * record line starts with an 8-digit zero-padded record number and a 2-character type. Type 10
 * opens the file, 30 opens a section, 50 carries one input line, 70 closes the section with its
 * data count, and 90 closes the file with section and record counts. eTPak writes exactly one
 * section and eTUnPak keeps only the type-50 payloads. Both return false and fill ErrorMessage
 * instead of throwing on file errors, and both set ETRFilePath to the file they write.
 */
using System;
using System.Web;
using System.IO;

namespace nsETrans
{

    public class clsETPak
    {
        // Constructor
        public clsETPak(string inFilePath, string inBRE_NR, string inLEV_ID, string inAlias)
        {
            this.FilePath = inFilePath;
            this.BRE_NR = inBRE_NR;
            this.LEV_ID = inLEV_ID;
            this.ALIAS = inAlias;

            // The section header gives the alias an 8-character column, so longer values are cut
            // here, and a null alias throws here. BRE_NR and LEV_ID are padded but never cut, so
            // values over 8 characters widen their records.
            if (ALIAS.Length > 8) ALIAS = ALIAS.Substring(0, 8);
        }

        // Data fields
        private string _filePath = "";
        public string FilePath
        {
            get
            {
                return this._filePath;
            }
            set
            {
                this._filePath = value;
            }
        }

        private string _ETRFilePath = "";
        public string ETRFilePath
        {
            get
            {
                return this._ETRFilePath;
            }
            set
            {
                this._ETRFilePath = value;
            }
        }

        private string _bre_nr;
        public string BRE_NR
        {
            get
            {
                return this._bre_nr;
            }
            set
            {
                this._bre_nr = value;
            }
        }

        private string _lev_id;
        public string LEV_ID
        {
            get
            {
                return this._lev_id;
            }
            set
            {
                this._lev_id = value;
            }
        }

        private string _alias;
        public string ALIAS
        {
            get
            {
                return this._alias;
            }
            set
            {
                this._alias = value;
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
            set
            {
                this._errorMessage = value;
            }
        }

        public bool eTPak()
        {
            StreamReader sr;
            StreamWriter sw;
            // Counts the sections
            int sectionCount = 1;

            // init input file reader            
            try
            {
                sr = new StreamReader(FilePath, System.Text.Encoding.Default);
            }
            catch
            {
                ErrorMessage = "File not found: " + FilePath;
                return false;
            }

            // init output file
            try
            {
                // The output is written next to the input as its name plus .ETR, and an existing
                // file of that name is overwritten.
                ETRFilePath = FilePath + ".ETR";
                sw = new StreamWriter(ETRFilePath, false, System.Text.Encoding.Default);
            }
            catch
            {
                sr.Close();
                ErrorMessage = "Could not create file: " + ETRFilePath;
                return false;
            }

            // Begin to read NEW file

            try
            {
                HandleLevHeader(sw);

                // Add header to single section
                HandleSectionHeader(sw, 2, sectionCount);

                int recNo = 3;
                int i = 0;
                // totalDataCount counts every record in the file: it starts at 2 for the two
                // headers, rises once per data line and gains 2 for the footers. With 3 input
                // lines, data records are 3-5, the section footer is record 6 with count 3, and
                // the file footer is record 7 with total 2+3+2=7.
                int totalDataCount = 2;
                string s = "";
                do
                {
                    s = sr.ReadLine();
                    if (s != null)
                    {
                        HandleDataRecord(sw, recNo, s);
                        recNo++;
                        i++;
                        totalDataCount++;
                    }
                } while (s != null);

                // Handle section footer:
                HandleSectionFooter(sw, recNo, i);
                // The section footer took the number after the last data record; the file footer
                // gets the next one.
                recNo++;
                totalDataCount += 2;

                HandleLevFooter(sw, recNo, sectionCount, totalDataCount);

                sw.Close();
                sr.Close();
            }
            catch (Exception e)
            {
                // Both streams are closed before returning false. The partly written .ETR file is
                // not deleted and stays on disk.
                sw.Close();
                sr.Close();
                ErrorMessage = e.Message;
                return false;
            }


            return true;
        } // end of eTPak

        public bool eTUnPak()
        {
            StreamReader sr;
            StreamWriter sw;
            // check extension
            FileInfo fi = new FileInfo(FilePath);

            // init input file reader            
            try
            {
                sr = new StreamReader(FilePath, System.Text.Encoding.Default);
            }
            catch
            {
                ErrorMessage = "File not found: " + FilePath;
                return false;
            }

            fi = new FileInfo(FilePath);
            // The extension check ignores case and runs after the reader is opened, so the reader
            // is closed on this path too.
            if (fi.Extension.ToUpper() != ".ETR")
            {
                sr.Close();
                ErrorMessage = "File must have the extension ETR: " + FilePath;
                return false;
            }

            // init output file
            try
            {
                // The output name drops the last extension, and if what is left contains no dot,
                // .TXT is added. So data.txt.ETR unpacks to data.txt, overwriting any file of that
                // name, including the one eTPak packed it from. data.ETR unpacks to data.TXT.
                int prefixIdx = FilePath.LastIndexOf(".");
                string postFix = "";
                if (prefixIdx > 0) postFix = FilePath.Substring(prefixIdx + 1).ToUpper();
                if (postFix != "") ETRFilePath = FilePath.Substring(0, prefixIdx);

                prefixIdx = ETRFilePath.LastIndexOf(".");
                if (prefixIdx == -1) ETRFilePath = ETRFilePath + ".TXT";

                sw = new StreamWriter(ETRFilePath, false, System.Text.Encoding.Default);
            }
            catch
            {
                sr.Close();
                ErrorMessage = "Could not create file: " + ETRFilePath;
                return false;
            }

            // Begin to read ET file


            try
            {
                string s = "";
                string recType = "";
                string data = "";
                do
                {
                    s = sr.ReadLine();
                    if (s != null)
                    {
                        // Positions 8-9 hold the record type. Lines shorter than 10 characters and
                        // all non-50 records are skipped, and record numbers and footer counts are
                        // never checked. A data record of exactly 10 characters yields an empty
                        // line, matching an empty input line that eTPak packed.
                        if (s.Length >= 10)
                        {
                            recType = s.Substring(8, 2);
                            if (recType == "50")
                            {
                                if (s.Length > 10)
                                    data = s.Substring(10);
                                else
                                    data = "";

                                // write out data line
                                sw.WriteLine(data);
                            }

                        }
                    }
                } while (s != null);


                sw.Close();
                sr.Close();


            }
            catch (Exception e)
            {

                sw.Close();
                sr.Close();
                ErrorMessage = e.Message;
                return false;
            }


            return true;
        } // end of eTUnPak

        //--------------------------------------
        // Lev Header
        //--------------------------------------
        private void HandleLevHeader(StreamWriter sw)
        {
            // File header: record number 1, type 10, BRE_NR zero-padded to 8, the timestamp, then
            // a dd.MM.yyyy date. The timestamp format is already exactly 26 characters, so the
            // record is 54 characters when BRE_NR fits in 8.
            string s = "1".PadLeft(8, '0');
            s += "10";
            s += BRE_NR.PadLeft(8, '0');
            System.DateTime dtm = System.DateTime.Now;
            string dtmTime = dtm.ToString("yyyy-MM-dd HH.mm.ss.ffffff");
            s += dtmTime.PadRight(26);
            s += dtm.ToString("dd.MM.yyyy");
            sw.WriteLine(s);
        }

        //--------------------------------------
        // Section Header
        //--------------------------------------
        private void HandleSectionHeader(StreamWriter sw, int recNo, int sectionCount)
        {
            // Section header: record number, type 30, alias space-padded to 8, LEV_ID zero-padded
            // to 8, the 26-character timestamp, a 4-digit section number and the date, 66
            // characters in all.
            string s = recNo.ToString().PadLeft(8, '0');
            s += "30";
            s += ALIAS.PadRight(8);
            s += LEV_ID.PadLeft(8, '0');
            System.DateTime dtm = System.DateTime.Now;
            string dtmTime = dtm.ToString("yyyy-MM-dd HH.mm.ss.ffffff");
            s += dtmTime.PadRight(26);
            s += sectionCount.ToString().PadLeft(4, '0');
            s += dtm.ToString("dd.MM.yyyy");
            sw.WriteLine(s);

        }

        //--------------------------------------
        // Write Datarecord
        //--------------------------------------
        private void HandleDataRecord(StreamWriter sw, int recNo, string data)
        {

            string s = recNo.ToString().PadLeft(8, '0');
            s += "50";
            // The input line is appended unchanged, with no padding or length limit, which is why
            // eTUnPak takes everything from position 10.
            s += data;
            sw.WriteLine(s);

        }

        //---------------------------------------
        // Section Footer
        //---------------------------------------
        private void HandleSectionFooter(StreamWriter sw, int recNo, int dataCount)
        {

            string s = recNo.ToString().PadLeft(8, '0');
            s += "70";
            // dataCount is the number of type-50 records in this one section.
            s += dataCount.ToString().PadLeft(8, '0');

            sw.WriteLine(s);
        }

        //------------------------------------
        // Lev Footer
        //------------------------------------
        private void HandleLevFooter(StreamWriter sw, int recNo, int sectionCount, int totalDataCount)
        {
            string s = recNo.ToString().PadLeft(8, '0');
            s += "90";
            // Section count takes 4 digits and total record count 8. Larger counts widen the
            // record, since PadLeft never cuts.
            s += sectionCount.ToString().PadLeft(4, '0');
            s += totalDataCount.ToString().PadLeft(8, '0');
            sw.WriteLine(s);
        }
    } // end of class clsETPak
} // end of namespace
