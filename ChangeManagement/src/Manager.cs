/*
 * Tracks objects across passes by GUID, storing for each the GUID of a counterpart object, an MD5
 * hash of its data and a status, and persisting this as text lines in a ".dat" file beside a given
 * input file. A pass runs like this: Initialize loads the file, SetAllAsDeleted marks every entry,
 * then GetStatus for each object seen either re-marks it NotChanged or Modified or reports it as
 * New. AddNewObject records new objects, and GetObjectInGroups sorts entries by status. Entries
 * still marked Deleted can then be dropped with RemoveDeletedObjects before saving.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace ChangeManagement
{
    public class Manager
    {
        /// <summary>
        /// Values are saved as their integers, with eOS_Invalid as 0, so reordering members changes
        /// what existing saved files mean.
        /// </summary>
        public enum ObjectStatusEnum
        {
            eOS_Invalid,
            eOS_New,
            eOS_Deleted,
            eOS_Modified,
            eOS_NotChanged
        }



        private string FileName;
        /// <summary>
        /// Defaults to false; until Enable is called, reading, LoadFromString and AddNewObject
        /// return without touching Data.
        /// </summary>
        private bool   Enabled;

        public void Enable()
        {
            Enabled = true;
        }

        //GuidText CounterObjectGuid Status
        private Dictionary<Guid, Tuple< Guid, string, ObjectStatusEnum> > Data = new Dictionary<Guid, Tuple< Guid, string, ObjectStatusEnum> >();


        /// <summary>
        /// Each line holds the key, the counterpart GUID, the hash and the status integer,
        /// separated by single spaces. A missing file leaves Data empty and still returns true.
        /// </summary>
        private bool ReadFromFile()
        {
            if( Enabled == false ) { return true; }

            Data.Clear();


            if(File.Exists( FileName ) == false)
            {
                return true;
            }

            foreach (string line in File.ReadAllLines( FileName ))
            {
                string[] tokens = line.Split( ' ' );

                // The hash is hex with no spaces, so a valid line splits into exactly four tokens;
                // lines with any other count are skipped.
                if( tokens.Length == 4 )
                {
                    // Dictionary.Add throws on a repeated key, and the Parse calls throw on
                    // malformed tokens.
                    Data.Add( Guid.Parse(tokens[0]), Tuple.Create(Guid.Parse( tokens[1] ),tokens[2],(ObjectStatusEnum)int.Parse(tokens[3])) );
                }
            }

            return true;
        }


        public int GetObjectCount()
        {
            return Data.Count;
        }

        public bool Initialize( string InputFileName )
        {
            if(File.Exists( InputFileName ) == false)
            {
                return false;
            }


            // For example, "dir/model.xml" maps to "dir/model.dat".
            FileName = Path.Combine( Path.GetDirectoryName( InputFileName ), Path.GetFileNameWithoutExtension( InputFileName ) + ".dat" );          

            return ReadFromFile();
        }

        public bool SaveToFile()
        {
            File.WriteAllLines( FileName, Data.Select( x => x.Key.ToString() + " " + x.Value.Item1.ToString() + " " + x.Value.Item2 + " " + ((int)x.Value.Item3).ToString() ) );

            return true;
        }


        public string SaveToString()
        {
            IEnumerable<string> StringData = Data.Select( x => x.Key.ToString() + " " + x.Value.Item1.ToString() + " " + x.Value.Item2 + " " + ((int)x.Value.Item3).ToString() );

            return string.Join( Environment.NewLine, StringData );

        }


        public void LoadFromString(String StoredData)
        {
            if( Enabled == false ) { return; }

            // Splitting on Environment.NewLine matches what SaveToString joins with; empty entries
            // are dropped, so an empty string clears Data.
            string[] lines = StoredData.Split( new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries );

            Data.Clear();

            foreach(string line in lines)
            {
                string[] tokens = line.Split( ' ' );

                if(tokens.Length == 4)
                {
                    Data.Add( Guid.Parse( tokens[0] ), Tuple.Create( Guid.Parse( tokens[1] ), tokens[2], (ObjectStatusEnum)int.Parse(tokens[3])) );
                }
            }
        }

        public bool GetCounterObjectGuid( Guid ObjectGuid, ObjectStatusEnum status , out Guid CounterObjectGuid )
        {
            CounterObjectGuid = Guid.Empty;
            // A counterpart is only returned for objects the caller reports as modified or
            // unchanged.
            if(status != ObjectStatusEnum.eOS_Modified && status != ObjectStatusEnum.eOS_NotChanged )
            {
                return false;
            }

            Tuple<Guid, string, ObjectStatusEnum> tmp;

            if(Data.TryGetValue(ObjectGuid,out tmp))
            {
                CounterObjectGuid = tmp.Item1;
                return true;
            }

            return false;
        }


        public ObjectStatusEnum GetStatus(Guid ObjectGuid, string ObjectData)
        {
            Tuple<Guid, string, ObjectStatusEnum> tmp;

            if(Data.TryGetValue(ObjectGuid, out tmp))
            {
                // Only entries still marked Deleted, as left by SetAllAsDeleted, are compared, so
                // a second call for the same GUID in one pass returns eOS_Invalid.
                if( tmp.Item3 != ObjectStatusEnum.eOS_Deleted )
                {
                    return ObjectStatusEnum.eOS_Invalid;
                }

                ObjectStatusEnum res;
                // The hash is compared as an uppercase hex string, the same form CreateMD5 stores.
                string hashed = CreateMD5( ObjectData );
                if(tmp.Item2 == hashed)
                {
                    res = ObjectStatusEnum.eOS_NotChanged;
                }else
                {
                    res = ObjectStatusEnum.eOS_Modified;
                }        
                // The stored hash is replaced with the new one, so the next pass compares
                // against the data seen in this one.
                Data[ObjectGuid] = Tuple.Create( tmp.Item1, hashed, res ); 
                return res;
            }

            return ObjectStatusEnum.eOS_New;
        }


        public void SetAllAsDeleted()
        {
            // Builds a new dictionary that keeps each counterpart GUID and hash and changes only
            // the status.
            Data = Data.ToDictionary( kvp => kvp.Key ,kvp => Tuple.Create( kvp.Value.Item1, kvp.Value.Item2, ObjectStatusEnum.eOS_Deleted ) );
        }

        public bool AddNewObject(Guid ObjectGuid, Guid CounterObjectGuid, string ObjectData)
        {
            if( Enabled == false ) { return true; }

            if (Data.ContainsKey( ObjectGuid ))
            {
                return false;
            }

            // AddNewObject returns false without overwriting when the GUID already exists.
            Data[ObjectGuid] = Tuple.Create( CounterObjectGuid, CreateMD5( ObjectData ), ObjectStatusEnum.eOS_New );
            return true;
        }

        public void RemoveDeletedObjects()
        {
            // Keys are copied with ToList first, because removing from a dictionary while
            // enumerating it throws.
            foreach(Guid item in Data.Where( x => x.Value.Item3 == ObjectStatusEnum.eOS_Deleted ).Select(x => x.Key).ToList())
            {
                Data.Remove(item);
            }
        }

        public int GetObjectInGroups(out List<Guid> NewObjects, out List<Guid> NotModifieds, out List<Guid> Modifieds, out List<Guid> Deleteds)
        {
             NewObjects = new List<Guid>();
             NotModifieds = new List<Guid>();
             Modifieds = new List<Guid>();
             Deleteds = new List<Guid>();



            foreach ( KeyValuePair<Guid,Tuple< Guid, string, ObjectStatusEnum>> pair in Data )
            {
                if( pair.Value.Item3 == ObjectStatusEnum.eOS_New )
                {
                    // The groups collect counterpart GUIDs (Item1), not the tracked object keys.
                    NewObjects.Add( pair.Value.Item1 );
                }
                else if (pair.Value.Item3 == ObjectStatusEnum.eOS_NotChanged)
                {
                    NotModifieds.Add( pair.Value.Item1 );
                }
                else if (pair.Value.Item3 == ObjectStatusEnum.eOS_Modified)
                {
                    Modifieds.Add( pair.Value.Item1 );
                }
                else if (pair.Value.Item3 == ObjectStatusEnum.eOS_Deleted)
                {
                    Deleteds.Add( pair.Value.Item1 );
                }
            }


            // Entries with status eOS_Invalid fall into no group, so this sum can be less than
            // GetObjectCount.
            return (NewObjects.Count + NotModifieds.Count + Modifieds.Count + Deleteds.Count);
        }




        public static string CreateMD5(string input)
        {
            // Step 1, calculate MD5 hash from input
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes( input );
                byte[] hash = md5.ComputeHash( inputBytes );
                // Step 2, convert byte array to hex string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    // "X2" writes each byte as two uppercase hex digits, for example 10 as "0A",
                    // so the 16-byte MD5 hash becomes 32 characters.
                    sb.Append( hash[i].ToString( "X2" ) );
                }

                return sb.ToString();
            }
        }
    }
}
