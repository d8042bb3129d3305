using System;

namespace OBDETO.Data {
    /// <summary>
    /// Represents a RC type / firmware version combo.
    /// </summary>
    public class RCTypePair : IEquatable<RCTypePair> {
        /// <summary>
        /// Initializes a new instance of the <see cref="RCTypePair"/> class.
        /// </summary>
        public RCTypePair(int rcType, Version fwVer) {
            RCType = rcType;
            FwVer = fwVer;
        }
        /// <summary>
        /// Gets the RC type.
        /// </summary>
        public int RCType { get; private set; }
        /// <summary>
        /// Gets the FW version.
        /// </summary>
        public Version FwVer { get; private set; }

        /// <summary>
        /// Determines equality.
        /// </summary>
        public static bool operator ==(RCTypePair v1, RCTypePair v2) {
            // Checking null first means a null left side equals only null and never throws.
            if (Object.ReferenceEquals(v1, null)) {
                return Object.ReferenceEquals(v2, null);
            }
            return v1.Equals(v2);
        }

        /// <summary>
        /// Determines inequality.
        /// </summary>
        public static bool operator !=(RCTypePair v1, RCTypePair v2) {
            return !(v1 == v2);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode() {
            int hash = 17;
            hash = hash * 23 + RCType.GetHashCode();
            // A null version adds nothing, matching Equals; e.g. type 5 with no version hashes to
            // 17*23+5 = 396.
            if (FwVer != null) {
                hash = hash * 23 + FwVer.GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// Determines equality.
        /// </summary>
        public override bool Equals(object obj) {
            return Equals(obj as RCTypePair);
        }

        /// <summary>
        /// Determines equality.
        /// </summary>
        public bool Equals(RCTypePair other) {
            // Goes through the overloaded operators, which end in ReferenceEquals, so this does
            // not recurse. Version's == compares by value and treats two nulls as equal.
            return other != null
                && RCType == other.RCType
                && FwVer == other.FwVer;
        }

        /// <summary>
        /// Converts to a hyphen-delimited string.
        /// </summary>
        public override string ToString() {
            // A null version prints as "5-".
            return String.Format("{0}-{1}", RCType, FwVer);
        }
    }
}
