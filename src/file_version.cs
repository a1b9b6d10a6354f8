/*
 * Turns older saved data into the float order the current loaders use. file_v1tov2 reads and
 * remaps a version 1 file, and imp_v2_to_v3 widens an already loaded list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SECMGUI {
    class file_version {
         
        /// <summary>
        /// Output is old_data[7]+1, then [8..11], then [2..6], then every value from index 12.
        /// Indices 0 and 1 are dropped. At least 12 old values are needed, or indexing throws.
        /// </summary>
        public void file_v1tov2(string file_name,
            ref string experiment_type, ref List<float> data_list) {
            List<float> old_data = new List<float>();
            int[] new_to_old =
{7,8,9,10,11,2,3,4,5,6 };
            read_old_data(file_name, ref experiment_type, ref old_data);
            data_list.Add(old_data[new_to_old[0]] + 1);
            for (int j = 1; j < new_to_old.Length; j++) {
                data_list.Add(old_data[new_to_old[j]]);
            }
            for (int i = new_to_old.Max() + 1; i < old_data.Count; i++) {
                data_list.Add(old_data[i]);
            }
        }
        /// <summary>
        /// Reads a type string, then a version string and a flag that are both discarded, then an
        /// int count and that many name/value pairs, keeping only the values. After five zeros it
        /// appends floats until end of stream, which ends the loop.
        /// </summary>
        void read_old_data(string file_name, ref string experiment_type, ref List<float> old_data) {
            using (
    FileStream stream = new FileStream(file_name, FileMode.Open)
    ) {
                BinaryReader reader = new BinaryReader(stream);

                experiment_type = reader.ReadString().ToString();
                string version_number = reader.ReadString();
                bool is_imp_150 = reader.ReadBoolean();
                int num_of_data = reader.ReadInt32();
                for (int i = 0; i < num_of_data; i++) {
                    reader.ReadString();
                    old_data.Add(reader.ReadSingle());
                }
                for (int i = 0; i < 5; i++) {
                    old_data.Add(0);
                }
                try {
                    while (true)
                        old_data.Add(reader.ReadSingle());
                } catch (EndOfStreamException) {

                } finally {
                    stream.Close();
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Keeps indices 0–16, inserts seven zeros at 17–23 and shifts the rest up by seven, so 20
        /// values become 27. The ref parameter then points to the new list.
        /// </summary>
        public void imp_v2_to_v3(ref List<float> old_data) {
            List<float> cache = new List<float>();

            for (int i = 0; i <= 16; i++) {
                cache.Add(old_data[i]);
            }
            cache.Add(0);
            cache.Add(0);
            cache.Add(0);
            cache.Add(0);
            cache.Add(0);
            cache.Add(0);
            cache.Add(0);
            for (int i = 17; i < old_data.Count; i++) {
                cache.Add(old_data[i]);
            }
            old_data = cache;
        }
    }
}
