/*
 * Carries a found flag, a character index and a list of typed values, and FirstValue reads the
 * first value or a fallback when the list is empty.
 */
using System;
using System.Collections.Generic;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public class E2kParameterValue<T>
    {
        public bool Found {get => found; set => found = value;}
        public int CharacterIndex {get => characterIndex; set => characterIndex = value;}
        public List<T> Values {get => _values; set => _values = value;}
        public T FirstValue { 
            get 
            { 
                // With no values, a string type falls back to an empty string instead of null, and
                // any other type gets its default, such as 0 for int.
                if (Values.Count == 0){
                    if (typeof(T) == (typeof(string))){
                        return (T)Convert.ChangeType("",typeof(T));
                    }else{
                        return default(T);
                    }                    
                }else{
                    return Values[0];
                }
            }
        }

        bool found;
        int characterIndex;
        List<T> _values;

        public E2kParameterValue()
        {
            // Starts as not found at index 0 with an empty list, so FirstValue never hits a null
            // list.
            found = false;
            characterIndex = 0;
            _values = new List<T>();
        }
    }
}
