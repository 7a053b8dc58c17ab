namespace Easy_Power
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;


    #region Classe degli eventi

    /// <summary>
    /// Classe creata per gestire l'evento di completamento della licenza
    /// </summary>
    public class CompleteLicenseEventArgs : System.EventArgs
    {
        public int enabled_features { get; set; }
        public string productKey { get; set; }
        public string activationKey { get; set; }
        public string expirationDate { get; set; }
    }

    #endregion


    #region Classe thread per scrittura file

    /// <summary>
    /// Classe per accedere al file in scrittura in modo sicuro
    /// </summary>
    public class ThradSafeWrite
    {
        #region Variabili

        private static ReaderWriterLockSlim _readWriteLock = new ReaderWriterLockSlim();

        #endregion


        #region Metodi

        /// <summary>
        /// Metodo per verificare quando viene generato l'errore del disco pieno
        /// </summary>
        private Boolean IsDiskFull(Exception ex)
        {
            try
            {
                // Compares the HRESULT of the exception against two fixed codes treated as
                // disk-full conditions.
                return ex.HResult == -2147024857 || ex.HResult == -2147024784;
            }
            catch
            {
                Debug.WriteLine("### Main ### IsDiskFull() exception!");
                return false;
            }
        }

        /// <summary>
        /// Scrive il testo nel file in modo sicuro 
        /// </summary>
        private void WriteLogToFile()
        {
            try
            {
                using (StreamWriter outputFile = File.AppendText(GlobalVar.debug_log_path))
                {
                    for (int i = 0; i < GlobalVar.list_cmd_log.Count; i++)
                    {
                        outputFile.WriteLine(GlobalVar.list_cmd_log[i]);
                    }
                    outputFile.Close();
                }
                // Cleared only after every line was written, so a failed append leaves the
                // buffered lines in the list.
                GlobalVar.list_cmd_log.Clear();
            }
            catch (Exception e)
            {
                // Any write failure turns logging off for good; the buffer is not cleared, so its
                // lines are never written.
                GlobalVar.boolDebugLogEnable = false;
                Debug.WriteLine("### ThradSafeWrite ### WriteLogToFile() exception!");
                if (IsDiskFull(e))
                {
                    Debug.WriteLine("### ThradSafeWrite ### Disk full!");
                }
            }
        }

        /// <summary>
        /// Scrive il testo nel file in modo sicuro 
        /// </summary>
        public void WriteToFileThreadSafe(String text, Boolean close_call)
        {
            #region Entry to exclusive writing

            if (GlobalVar.boolDebugLogEnable == false)
                return;

            // The static lock is shared by every instance, so buffer appends, flushes and file
            // recreation are serialized across all writers.
            _readWriteLock.EnterWriteLock();

            try
            {
                // Checked again under the lock because a concurrent write may have disabled
                // logging after the unlocked check above.
                if (GlobalVar.boolDebugLogEnable == false)
                    return;

                // controllo per vedere se il file esiste ancora
                if (!File.Exists(GlobalVar.debug_log_path))
                {
                    String time_stamp = "";
                    DateTime n = DateTime.Now;
                    time_stamp = String.Format("{0:dd-MM-yy_HH-mm-ss}", n);
                    String file_name = "\\debug_log_" + time_stamp + ".txt";
                    GlobalVar.debug_log_path = GlobalVar.USER_PUBLIC_DOC + file_name;
                    File.Create(GlobalVar.debug_log_path).Dispose();         // Create a file or overwrite if file already exist;
                }

                // se sono in chiusura
                if (close_call == true)
                {
                    if (GlobalVar.list_cmd_log.Count > 0)
                    {
                        WriteLogToFile();                                  // scrive il testo nel file
                    }
                    Debug.WriteLine("### ThradSafeWrite ### close_call!");
                }
                else
                {
                    DateTime n = DateTime.Now;
                    String time_stamp = String.Format("{0:HH:mm:ss.fff} ", n);
                    GlobalVar.list_cmd_log.Add(time_stamp + text);
                    // Lines are flushed in batches, e.g. the twentieth buffered line triggers one
                    // append of all twenty and empties the list.
                    if (GlobalVar.list_cmd_log.Count >= 20)
                    {
                        WriteLogToFile();                                  // scrive il testo nel file
                    }
                }
            }
            finally
            {
                _readWriteLock.ExitWriteLock();
            }
            #endregion
        }

        #endregion
    }

    #endregion

}
