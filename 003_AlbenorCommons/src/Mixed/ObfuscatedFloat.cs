using System;

namespace Albenor.Commons.Mixed
{
    /// <summary>
    /// A float kept in memory only as its bits mixed with a per-value key, so that the plain value
    /// cannot be found by scanning memory; Obfuscated and the conversions give the value back.
    /// </summary>
    public struct ObfuscatedFloat
    {
        private static readonly Random sRandom = new Random();

        private int mKey;
        private int mMixed;

        public ObfuscatedFloat(float value)
        {
            lock (sRandom)
                mKey = sRandom.Next(1, int.MaxValue);
            mMixed = BitConverter.ToInt32(BitConverter.GetBytes(value), 0) ^ mKey;
        }

        /// <summary>The plain value.</summary>
        public float Obfuscated
        {
            get { return BitConverter.ToSingle(BitConverter.GetBytes(mMixed ^ mKey), 0); }
        }

        public static implicit operator ObfuscatedFloat(float value)
        {
            return new ObfuscatedFloat(value);
        }

        public static implicit operator float(ObfuscatedFloat value)
        {
            return value.Obfuscated;
        }

        public override string ToString()
        {
            return Obfuscated.ToString();
        }
    }
}
