using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FixIntelHex
{
    internal sealed class Startup
    {
        #region "Startup"
        [STAThread]
        public static void Main(string[] args)
        {
            // Set application title
            Console.Title = FixIntelHex.My.MyProject.Application.Info.AssemblyName;

            if (args == null || args.Length == 0)
            {
                _RunGui();
            }
            else
            {
                _RunConsole(args);
            }
        }
        #endregion

        #region "Methods"

        #region "File processing methods"
        /// <summary>
        /// Rewrites each line of an Intel Hex file with a recalculated checksum.
        /// </summary>
        /// <param name="inFile">The file to read.</param>
        /// <param name="outFile">The file to write.</param>
        internal static void FixIntelHexFile(string inFile, string outFile)
        {
            // Open file
            System.IO.StreamReader objSR = new System.IO.StreamReader(inFile);
            System.Text.StringBuilder objSB = new System.Text.StringBuilder();
            short[] shtLine;

            // Process file
            try
            {
                while (!objSR.EndOfStream)
                {
                    // Read file line
                    string strLine = objSR.ReadLine();

                    // Convert string to arrays of shorts
                    shtLine = StringToShortArray(strLine);

                    // Remove checksum byte
                    Array.Resize(ref shtLine, shtLine.Length - 1);

                    // Calculate checksum again
                    objSB.AppendLine(ShortArrayToString(shtLine) + CalculateChecksum(shtLine).ToString("X2"));
                }
            }
            finally
            {
                // Close file
                objSR.Close();
            }

            // Write data to file
            System.IO.StreamWriter objSW = new System.IO.StreamWriter(outFile, false);
            objSW.Write(objSB.ToString());
            objSW.Close();
        }

        internal static bool ValidateIntelHexFile(string fileName)
        {
            // Open file
            System.IO.StreamReader objSR = new System.IO.StreamReader(fileName);
            System.Text.StringBuilder objSB = new System.Text.StringBuilder();
            short[] shtLine;
            bool isValidFile = true;

            // Process file
            try
            {
                while (!objSR.EndOfStream)
                {
                    // Read file line
                    string strLine = objSR.ReadLine();

                    // Convert string to arrays of shorts
                    shtLine = StringToShortArray(strLine);

                    // Save checksum byte
                    short shtChecksumLine = shtLine[shtLine.Length - 1];

                    // Remove checksum byte
                    Array.Resize(ref shtLine, shtLine.Length - 1);

                    // Calculate checksum again
                    objSB.AppendLine(ShortArrayToString(shtLine) + CalculateChecksum(shtLine).ToString("X2"));

                    // Return whether line is valid
                    if (shtChecksumLine != CalculateChecksum(shtLine))
                    {
                        isValidFile = false;
                        break;
                    }
                }
            }
            finally
            {
                // Close file
                objSR.Close();
            }

            return isValidFile;
        }
        #endregion

        #region "Helper methods"
        /// <summary>
        /// Calculates the byte check sum of the specified line.
        /// </summary>
        /// <param name="line">Line in string format</param>
        /// <returns>The checksum of the line in short format.</returns>
        internal static short CalculateChecksum(string line)
        {
            return CalculateChecksum(StringToShortArray(line));
        }

        /// <summary>
        /// Calculates the byte check sum of the specified line.
        /// </summary>
        /// <param name="line">Line in short array format</param>
        /// <returns>The checksum of the line in short format.</returns>
        internal static short CalculateChecksum(short[] line)
        {
            short shtSum = 0;

            // Add all individual bytes
            foreach (short byteValue in line)
            {
                shtSum = Convert.ToInt16((shtSum + byteValue) & 0xFF);
            }

            // Calculate two's complement for the resulting value
            shtSum = Convert.ToInt16(~shtSum & 0xFF);      // One's complement
            shtSum += 1;                                    // Add one
            shtSum = Convert.ToInt16(shtSum & 0xFF);        // Two's complement

            return shtSum;
        }

        /// <summary>
        /// Converts a line in string format to an array of short values.
        /// </summary>
        /// <param name="line">Line in string format</param>
        /// <returns>An array of short values that represent the line</returns>
        internal static short[] StringToShortArray(string line)
        {
            short[] returnArray = null;

            // Remove space before and after string.
            line = line.Trim();

            // Remove intel hex line marker and any other white spaces before and after the string
            line = line.TrimStart(':').Trim();

            // Validate checksum line
            if (line.Length == 0 || line.Length % 2 != 0)
            {
                throw new ArgumentException("Invalid checksum line!");
            }

            // Calculate number of pairs
            int numberOfPairs = line.Length / 2;

            // Resize return array
            Array.Resize(ref returnArray, numberOfPairs);

            // Convert string values into input values
            for (int i = 0; i <= numberOfPairs - 1; i++)
            {
                returnArray[i] = Convert.ToInt16(line.Substring(0, 2), 16);
                line = line.Remove(0, 2);
            }

            return returnArray;
        }

        /// <summary>
        /// Converts the specified array of short values
        /// into a string representation of the line, *not including the checksum*
        /// </summary>
        /// <param name="data">The array of short values</param>
        /// <returns>String representation of the line</returns>
        internal static string ShortArrayToString(short[] data)
        {
            string strReturn = ":";

            foreach (short dataPiece in data)
            {
                strReturn += dataPiece.ToString("X2");
            }

            return strReturn;
        }
        #endregion

        #region "UI methods"
        private static void _RunGui()
        {
            // Hide console window
            _HideConsole();

            // Run GUI
            Application.Run(new frmMain());
        }

        private static void _RunConsole(string[] args)
        {
            string strNewline = Environment.NewLine + "\t";

            // Print application title
            Console.WriteLine(FixIntelHex.My.MyProject.Application.Info.AssemblyName + " " + FixIntelHex.My.MyProject.Application.Info.Version.ToString(3) + " - " + FixIntelHex.My.MyProject.Application.Info.CompanyName);
            Console.WriteLine();

            // Process arguments
            try
            {
                switch (args[0].ToLower().Trim())
                {
                    case "h":
                    case "-h":
                    case "--h":
                    case "/h":
                    case "/?": // Help
                        Console.WriteLine("Usage: " + FixIntelHex.My.MyProject.Application.Info.AssemblyName + " [option] [parameters]");
                        Console.WriteLine();
                        Console.WriteLine("Validate Intel Hex file:" + strNewline + "FixIntelHex -v [file name]");
                        Console.WriteLine("Fix Intel Hex file:" + strNewline + "FixIntelHex -f [input file] [output file]");
                        Console.WriteLine("Calculate line checksum:" + strNewline + "FixIntelHex -c [Intel Hex line without checksum]");
                        Console.WriteLine("Help:" + strNewline + "FixIntelHex -h");
                        return;
                    case "v":
                    case "-v":
                    case "--v":
                    case "/v": // Validate Intel Hex file
                        if (ValidateIntelHexFile(args[1]))
                        {
                            Console.WriteLine(string.Format("File {0} appears to be valid.", args[1]));
                        }
                        else
                        {
                            Console.WriteLine(string.Format("File {0} does NOT appear to be valid.", args[1]));
                        }
                        return;
                    case "f":
                    case "-f":
                    case "--f":
                    case "/f": // Fix file lines
                        FixIntelHexFile(args[1], args[2]);
                        Console.WriteLine(string.Format("File {0} was written successfully.", args[2]));
                        return;
                    case "c":
                    case "-c":
                    case "--c":
                    case "/c": // Calculate checksum of command line argument (must be in Intel hex format)
                        Console.WriteLine("Checksum: " + CalculateChecksum(args[1]).ToString("X2"));
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine();
                Console.WriteLine("ERROR: " + ex.ToString());
                Console.WriteLine();
            }
        }

        private static void _HideConsole()
        {
            IntPtr cw;
            string cwName;
            string cwTitle;

            // Find windows handle for console window
            cwName = null;
            cwTitle = FixIntelHex.My.MyProject.Application.Info.AssemblyName;
            cw = FindWindow(cwName, cwTitle);

            // Hide console window
            if (cw != IntPtr.Zero)
            {
                ShowWindow(cw, SW_HIDE);
            }
        }

        private static void _ShowConsole()
        {
            IntPtr cw;
            string cwName;
            string cwTitle;

            // Find windows handle for console window
            cwName = null;
            cwTitle = FixIntelHex.My.MyProject.Application.Info.AssemblyName;
            cw = FindWindow(cwName, cwTitle);

            // Show console window
            if (cw != IntPtr.Zero)
            {
                ShowWindow(cw, SW_SHOWNORMAL);
            }
        }
        #endregion

        #region "Console window"
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(
            string lpClassName,
            string lpWindowName
        );

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool ShowWindow(
            IntPtr hWnd,
            int nCmdShow
        );
        #endregion
        #endregion
    }
}
