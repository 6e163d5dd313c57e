/*
 * Zip helpers built on SharpZipLib. They test a name for a zip or gzip extension, pack one file
 * into a single-entry archive beside it, pack a memory stream into a single-entry archive in
 * memory, and unpack the first entry of an archive into the archive's folder.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace nsETrans
{
	public class clsZip
	{
		public bool isZip(String filePath)
		{
			FileInfo fi = new FileInfo(filePath);
        	// The answer comes from the extension alone, ignoring case; the file is never opened.
        	switch (fi.Extension.ToUpper())
        	{
        		case ".ZIP":
		        case ".GZ":
				    return true;
				default:
            	    return false;
            }
		}

		public String Zip(String filePath)
		{
        	// The archive path is the input path plus .ZIP, so a.txt becomes a.txt.ZIP.
        	// File.Create overwrites an existing archive.
        	String zipName = filePath + ".ZIP";

		    FileInfo fi = new FileInfo(filePath);
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipName)))
            {
               	// Level 9 is the strongest deflate compression.
               	zipStream.SetLevel(9); 
                byte[] buffer = new byte[4096];
                
                ZipEntry entry = new ZipEntry(Path.GetFileName(filePath));
                entry.DateTime = fi.LastWriteTime;
                entry.Size = fi.Length;

                zipStream.PutNextEntry(entry);
                
                using (FileStream fs = File.OpenRead(filePath))
                {
                    // Using a fixed size buffer here makes no noticeable difference for output
                    // but keeps a lid on memory usage.
                    int sourceBytes;
                    // The final Read returns 0 and writes nothing, which ends the loop.
                    do
                    {
                        sourceBytes = fs.Read(buffer, 0, buffer.Length);
                        zipStream.Write(buffer, 0, sourceBytes);

                    }
                    while (sourceBytes > 0);
                }
            	zipStream.Finish();
            	zipStream.Close(); 
            }
			
			return zipName;
		}

		public MemoryStream ZipStream(MemoryStream inputStream, String fileName)
		{
			MemoryStream outputStream = new MemoryStream();
			ZipOutputStream zipOutput = new ZipOutputStream(outputStream);
			// The input is rewound so its whole content is packed, wherever the caller left its
			// position. zipOutput is finished but not closed, so outputStream stays open to be
			// rewound and returned.
			inputStream.Position = 0;

           	zipOutput.SetLevel(9); 
            byte[] buffer = new byte[4096];
            
            ZipEntry entry = new ZipEntry(fileName);
            entry.DateTime = System.DateTime.Now;
            entry.Size = inputStream.Length;

            zipOutput.PutNextEntry(entry);

			int sourceBytes;
            do
            {
                sourceBytes = inputStream.Read(buffer, 0, buffer.Length);
                zipOutput.Write(buffer, 0, sourceBytes);
            }
            while (sourceBytes > 0);
            
           	zipOutput.Finish();
			
			outputStream.Position = 0;
			return outputStream;
		}
		
		public string UnZip(String zipFilePath)
		{
			using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
			{
				ZipEntry theEntry;
				theEntry = s.GetNextEntry();

				String filePath = Path.GetDirectoryName(zipFilePath);
				String fileName = Path.GetFileName(theEntry.Name);
				String outputFilePath = filePath + "\\" + fileName;

				using (FileStream streamWriter = File.Create(outputFilePath))
				{
					int size = 2048;
					byte[] data = new byte[size];

					while (true)
					{
						size = s.Read(data, 0, data.Length);
						if (size > 0)
						{
							streamWriter.Write(data, 0, size);
						}
						else
						{
							break;
						}
					}

					streamWriter.Close();
				}

				return outputFilePath;
			}
		}
	}
}
