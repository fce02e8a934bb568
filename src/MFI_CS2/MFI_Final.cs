/*
 * Stores MFI_Result entries in the order they are added and exposes their count and lookup by
 * position, which throws when out of range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MFI_CS2{
    class MFI_Final{
        List<MFI_Result> f_list = new List<MFI_Result>();

        public void AddList(MFI_Result list){
            f_list.Add(list);
        }

        public int CountList(){
            return f_list.Count();
        }

        public MFI_Result GetList_At(int index){
            return f_list.ElementAt(index);
        }
    }
}
