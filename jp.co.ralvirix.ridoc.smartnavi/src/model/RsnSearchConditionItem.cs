/*
 * Holds one search condition: a property id, a data type, string, number or date values, a string
 * matching pattern, and how several conditions combine. It is a settable container with no
 * validation. Each field is read and written directly, except stringValues, whose setter stores a
 * copy. Number, date and int fields start at their type's MinValue instead of zero or the default
 * date.
 */
using System;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// 検索条件項目
    /// </summary>
    public class RsnSearchConditionItem
    {
        /// <summary>
        /// Null until set. The setter copies the caller's list, but the getter returns the stored
        /// list itself, so edits made through the getter do change this item.
        /// </summary>
        private List<string> _stringValues = null;
        private string _propId;
        /// <summary>
        /// The MinValue defaults keep an explicit 0 distinguishable from a field that was never
        /// set. The same holds for the date and int fields below.
        /// </summary>
        private Int64 _numberValueFrom = Int64.MinValue;
        private Int64 _numberValueTo = Int64.MinValue;
        private DateTime _dateValueFrom = DateTime.MinValue;
        private DateTime _dateValueTo = DateTime.MinValue;
        /// <summary>
        /// No check ties dataType to the value fields. String, number and date values can all be
        /// set on one item at the same time.
        /// </summary>
        private int _dataType = int.MinValue;

        private int _matchPattern = int.MinValue;
        private int _matchConditionType = int.MinValue;

        /// <summary>
        /// 検索する文字列
        /// </summary>
        public List<string> stringValues
        {
            get
            {
                return _stringValues;
            }

            set
            {
                if (value != null)
                {
                    // A copy is taken here. For example, after setting ["a"], if the caller adds
                    // "b" to its own list, stringValues still holds only "a".
                    _stringValues = new List<string>(value);
                }
                else
                {
                    // Null is stored as null, not turned into an empty list.
                    _stringValues = null;
                }
            }
        }



        /// <summary>
        /// 数値検索用の条件 (Fromに位置する数値は、指定した数値を含みます)
        /// </summary>
        public Int64 numberValueFrom
        {
            get
            {
                return _numberValueFrom;
            }
            set
            {
                _numberValueFrom = value;
            }
        }


        /// <summary>
        /// 数値検索用の条件 (Toに位置する数値は、指定した数値を含みます)
        /// </summary>
        public Int64 numberValueTo
        {
            get
            {
                return _numberValueTo;
            }
            set
            {
                _numberValueTo = value;
            }
        }


        /// <summary>
        /// 日時検索用の条件 (Fromに位置する数値は、指定した日時を含みます)
        /// </summary>
        public DateTime dateValueFrom
        {
            get
            {
                return _dateValueFrom;
            }
            set
            {
                _dateValueFrom = value;
            }
        }

        /// <summary>
        /// 日時検索用の条件 (Toに位置する数値は、指定した日時を含めない)
        /// </summary>
        public DateTime dateValueTo
        {
            get
            {
                return _dateValueTo;
            }
            set
            {
                _dateValueTo = value;
            }
        }

        /// <summary>
        /// 検索用のプロパティID
        /// </summary>
        public string propId
        {
            get
            {
                return _propId;
            }
            set
            {
                _propId = value;
            }
        }


        /// <summary>
        /// 検索条件のデータタイプ
        /// </summary>
        public int dataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                _dataType = value;
            }
        }






        /// <summary>
        /// 文字列検索の場合のマッチングパターン (dateTypeがRsnPropertyConsts.DATA_TYPE_STRING場合のみ、以外がnull.)
        /// </summary>
        public int matchPattern
        {
            get
            {
                return _matchPattern;
            }
            set
            {
                _matchPattern = value;
            }
        }


        /// <summary>
        /// 複数の検索条件を指定する際の検索条件
        /// </summary>
        public int matchConditionType
        {
            get
            {
                return _matchConditionType;
            }
            set
            {
                _matchConditionType = value;
            }
        }


    }
}
