/*
 * Keeps a shared, static name-to-value table of experiment settings and runs one settings exchange
 * with the USB device through ConfigData.ic. checkParameter copies the sensitivity into
 * GlobalParameter and opens the device. It then sends every table value as a 4-byte float in one
 * 512-byte packet, reads a 512-byte reply and, depending on a flag in it, copies ranges, positions
 * or scan limits into GlobalParameter. setDictionary must run before checkParameter or
 * ReloadParameter, because both dereference the table.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI
{
    public class ExperimentParameter
    {
        /// <summary>
        /// Holds the caller's own dictionary object, not a copy, so edits the caller makes to it
        /// later are also seen here.
        /// </summary>
        static private Dictionary<string, float> dict;
        static public void setDictionary(Dictionary<string, float> adict)
        {
            dict = adict;
        }

        static public Dictionary<string, float> getDictionary()
        {
            return dict;
        }

        /// <summary>
        /// Returns 1 when the device can't be opened or the read gives a nonzero result. Otherwise
        /// it returns the integer form of the reply's third float, and GlobalParameter is updated
        /// only when that value is 0.
        /// </summary>
        static public int checkParameter()
        {
            SetSensitivity();

            if (ConfigData.ic.OpenFile() != 0)
            {
                return 1;
            }
            // Only the values are sent, in the dictionary's enumeration order, so a setting is
            // identified by its position in the packet, not by its key.
            List<float> list = new List<float>();
            foreach (KeyValuePair<string, float> p in dict)
            {
                list.Add(p.Value);
                Console.WriteLine(p.Value);
            }
            ConfigData.ic.WriteFile(list);
            {
                byte[] buffer = new byte[512];
                {
                    int err = ConfigData.ic.ReadFile(ref buffer);
                    if (err != 0)//if usb can't read data ,should lead to some error. 
                    {
                        return 1;
                    }
                    // Offsets are byte positions of 4-byte floats: 0 holds the reply flag, 8 the
                    // value returned to the caller, and the payload starts at 12. The casts
                    // truncate toward zero, so 6002.9 becomes 6002.
                    int return_flag = (int)BitConverter.ToSingle(buffer, 0);
                    int x_last_method = (int)BitConverter.ToSingle(buffer, 8);
                    if (x_last_method == 0)
                    {
                        // The flag picks the reply layout: below 6000.5 (e.g. 6000) gives X range,
                        // length, Y limits and timeout. Above 6000.5 and below 6004.5 (6001 to
                        // 6004) gives positions, then the same plot values shifted by 4 bytes.
                        // Anything else, such as 6005, gives the scan layout.
                        if (return_flag < 6000.5f)
                        {
                            GlobalParameter.Xmax = BitConverter.ToSingle(buffer, 12);
                            GlobalParameter.Xmin = BitConverter.ToSingle(buffer, 16);
                            GlobalParameter.Datalength = BitConverter.ToSingle(buffer, 20);
                            GlobalParameter.Ymax = BitConverter.ToSingle(buffer, 24);
                            GlobalParameter.Ymin = -GlobalParameter.Ymax;
                            GlobalParameter.Y2max = BitConverter.ToSingle(buffer, 28);
                            GlobalParameter.Y2min = -GlobalParameter.Ymax;
                            GlobalParameter.timeout = BitConverter.ToSingle(buffer, 32);
                        }
                        else if (return_flag < 6004.5f && return_flag > 6000.5f)
                        {
                            GlobalParameter.secm_x = BitConverter.ToSingle(buffer, 12);
                            GlobalParameter.secm_y = BitConverter.ToSingle(buffer, 16);
                            GlobalParameter.secm_z = BitConverter.ToSingle(buffer, 20);
                            GlobalParameter.Datalength = BitConverter.ToSingle(buffer, 24);

                            GlobalParameter.Ymax = BitConverter.ToSingle(buffer, 28);
                            GlobalParameter.Ymin = -GlobalParameter.Ymax;
                            GlobalParameter.Y2max = BitConverter.ToSingle(buffer, 32);
                            GlobalParameter.Y2min = -GlobalParameter.Ymax;
                            GlobalParameter.timeout = BitConverter.ToSingle(buffer, 36);
                        }
                        else
                        {
                            GlobalParameter.Xmin = BitConverter.ToSingle(buffer, 12);
                            GlobalParameter.Ymin = BitConverter.ToSingle(buffer, 16);
                            GlobalParameter.secm_z = BitConverter.ToSingle(buffer, 20);
                            GlobalParameter.Datalength = BitConverter.ToSingle(buffer, 24);

                            GlobalParameter.Zmax = BitConverter.ToSingle(buffer, 28);
                            GlobalParameter.Zmin = BitConverter.ToSingle(buffer, 32);
                            // In the scan layout timeout sits at offset 44, followed by the X and
                            // Y maxima and increments; offsets 36 and 40 are not stored.
                            GlobalParameter.timeout = BitConverter.ToSingle(buffer, 44);

                            GlobalParameter.Xmax = BitConverter.ToSingle(buffer, 48);
                            GlobalParameter.Ymax = BitConverter.ToSingle(buffer, 52);
                            GlobalParameter.x_inc = BitConverter.ToSingle(buffer, 56);
                            GlobalParameter.y_inc = BitConverter.ToSingle(buffer, 60);

                            Console.WriteLine(" --------------------------------");
                            for (int i = 12; i <= 60; i += 4)
                            {
                                Console.Write(BitConverter.ToSingle(buffer, i) + " ");
                            }
                            Console.WriteLine("");
                            Console.WriteLine(" --------------------------------");

                        }

                    }
                    return x_last_method;
                }
            }
        }


        /// <summary>
        /// Leaves the earlier GlobalParameter value when the key is absent.
        /// </summary>
        static private void SetSensitivity()
        {
            if (dict.ContainsKey("Sensitivity"))
            {
                GlobalParameter.Sensitivity = dict["Sensitivity"];
            }
        }

        /// <summary>
        /// Overwrites only keys already present, so the table never grows here. It must run before
        /// checkParameter for the new values to be sent.
        /// </summary>
        public static void ReloadParameter()
        {

            if (ExperimentParameter.dict.ContainsKey("UseDummyResistor"))
            {
                dict["UseDummyResistor"] = GlobalParameter.UseDummyResistor;
            }

            if (ExperimentParameter.dict.ContainsKey("IRparameter"))
            {
                dict["IRparameter"] = GlobalParameter.IRparameter;
            }
        }
    }
}
