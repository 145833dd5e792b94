/*
 * Collects ints in an append-only list backed by an array that starts at 16 slots and doubles when
 * full; Add returns each value's position, and ToArray copies out only the filled part.
 */
using System;

namespace Evdavex.Client.Office.Word
{
    class IntList
    {
        int [] string_info;
        int current_pos;

        public int Count
        {
            get { return current_pos; }
        }

        public int this[int index]
        {
            get { return string_info[index]; }
        }

        public IntList()
        {
            string_info = new int [16];
        }

        public int Add(int info)
        {
            if (current_pos == string_info.Length)
            {
                // have to resize
                int[] info2 = new int[current_pos * 2];
                Array.Copy(string_info, 0, info2, 0, current_pos);
                string_info = info2;
            }

            string_info[current_pos] = info;
            // Returns the slot just written (0 for the first Add), then advances Count past it.
            return current_pos++;
        }

        public int[] ToArray()
        {
            int[] res = new int[current_pos];
            Array.Copy(string_info, 0, res, 0, current_pos);
            return res;
        }
    }
}
