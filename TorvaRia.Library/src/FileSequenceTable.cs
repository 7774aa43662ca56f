using System.Collections.Generic;

class FileSequenceTable
    {
        /// <summary>[File file1] = [Sequence Number]; [File file2] = [Sequence Number]]</summary>
        internal static Dictionary<string, int> FileSequenceNumbers;


        /// <summary>
        /// Holds the same pairing as FileSequenceNumbers keyed the other way; the two must be
        /// updated together to stay consistent.
        /// </summary>
        internal static Dictionary<string, int> SequenceFileNumbers;
    }
