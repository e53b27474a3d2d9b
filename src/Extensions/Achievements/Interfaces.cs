/*
 * Declares the enum vocabulary for achievement properties, conditions and value storage, plus an
 * ISerializable contract whose Deserialize reads one object from a BinaryReader with a given
 * Encoding into an AAchieve.
 */
using System.Text;
using System.IO;

using UnityEngine;

namespace Extensions.Achievements
{
    public enum PropertyActivationType
    {
        Eq = 1 << 0,
        Less = 1 << 1,
        Greater = 1 << 2,

        /// <summary>
        /// These combine flags: LessEq is 3 (Less 2 | Eq 1) and GreaterEq is 5 (Greater 4 | Eq 1).
        /// </summary>
        LessEq = Less | Eq,
        GreaterEq = Greater | Eq
    }

    public enum AchieveClassTags
    {
        ValueInt = 1,
        ValuePredicate = 2,
        ValueDouble = 3,

        Condition = 10,
        Archievement = 20,

    }

    public enum ConditionRepeatTag
    {
        Once = 0,
        Repetable = 1
    }

    public enum ValueTag
    {
        PermanentAchieveStorage = 1 << 0,
        PermanentDataBaseStorage = 1 << 1,
        TemporaryLevel = 1 << 2,
        TemporarySesion = 1 << 3
    }

    public enum ValueChangeReport
    {
        AchiveSide = 0,
        Immediately
    }

    public interface ISerializable
    {
        byte ClassID { get; }
        void Deserialize(ref BinaryReader reader, ref Encoding encoding, AAchieve achieve);
    }
}
