/*
 * Holds float comparison, Vector2/Vector3 conversion and string parsing helpers, plus a shared
 * pseudo-random generator seeded from the clock. The generator keeps 32 uint words in a ring. Each
 * draw mixes a few words with xor-shifts, writes two of them back, steps the ring index back one
 * slot and returns the new word, which the Range methods scale into an interval.
 */
using UnityEngine;
using System;

public class MathHelper : MonoBehaviour
{
    public static float FloatMax = float.MaxValue;
    public static float FloatMin = 1.175494e-38f;

    public static bool FloatEqual(float a, float b)
    {
        // float.Epsilon is the smallest positive float, so 0.1f and 0.1000001f compare unequal.
        return Mathf.Abs(a - b) <= float.Epsilon;
    }
    public static bool IsFloatZero(float a)
    {
        return FloatEqual(a, 0);
    }

    public static Vector2 Vec2FromVec3(Vector3 Vec3)
    {
        return new Vector2(Vec3.x, Vec3.y);
    }

    public static Vector3 Vec3DepthMinusOne(Vector3 vec3)
    {
        // For example, (2,3,5) becomes (2,3,4).
        return new Vector3(vec3.x, vec3.y, vec3.z-1);

    }

    public static Vector3 Vec3FromVec2(Vector2 Vec2)
    {
        return new Vector3(Vec2.x, Vec2.y, 0);
    }

    public static Vector2 Vector2FromString(string vectorString)
    {
        // Strips parentheses so "(1.5, 2)" and "1.5, 2" both parse; fewer than two parts throws
        // IndexOutOfRangeException, and extra parts are ignored.
        vectorString = vectorString.Replace("(", string.Empty);
        vectorString = vectorString.Replace(")", string.Empty);
        char[] sep = { ',' };
        string[] temp = vectorString.Split(sep);
        Vector2 rv = Vector2.zero;
        rv.x = float.Parse(temp[0]);
        rv.y = float.Parse(temp[1]);

        return rv;
    }

    public static Vector3 Vector3FromString(string vectorString)
    {
        // Needs three comma-separated parts; a missing one throws.
        vectorString = vectorString.Replace("(", string.Empty);
        vectorString = vectorString.Replace(")", string.Empty);
        char[] sep = { ',' };
        string[] temp = vectorString.Split(sep);
        Vector3 rv = Vector3.zero;
        rv.x = float.Parse(temp[0]);
        rv.y = float.Parse(temp[1]);
        rv.z = float.Parse(temp[2]);

        return rv;
    }

    /// <summary>
    /// This is a fast, decent, random number generator
    /// with random range functions.
    /// </summary>
    public static WELLRNG1024a Random = new WELLRNG1024a();

    public class WELLRNG1024a
    {
        /// <summary>
        /// uint.MaxValue times FACT stays just below 1, so the scaled doubles fall in [0,1).
        /// </summary>
        const double FACT = 2.3283064365386963e-10; /* 1/2^32 */
        const uint M1 = 3;
        const uint M2 = 24;
        const uint M3 = 10;
        const uint R = 32;
        /// <summary>
        /// Ring of R words, indexed modulo 32 by masking with R - 1; state_i is the slot of the
        /// newest output.
        /// </summary>
        readonly uint[] STATE;
        uint state_i;

        const uint W = 32;

        uint z0, z1, z2;


        public WELLRNG1024a()
        {
            STATE = new uint[R];
            uint[] seedinit = new uint[R];
            for (int i = 0; i < R; i++)
            {
                // Truncates ticks to 32 bits and offsets each slot, so slot 3 gets ticks + 300.
                seedinit[i] = (uint)System.DateTime.Now.Ticks + (uint)(i * 100);
            }
            Seed(seedinit);
        }


        public WELLRNG1024a(uint[] init)
        {
            STATE = new uint[R];
            Seed(init);
        }

        void Generate()
        {


            // All temporaries are read before any slot is overwritten, and state_i moves only
            // after both writes because every accessor depends on it.
            z0 = VRm1;
            z1 = Identity(V0) ^ MAT0POS(8, VM1);
            z2 = MAT0NEG(-19, VM2) ^ MAT0NEG(-14, VM3);
            // Starting from state_i 0, slot 0 is written, then slot 31, which becomes state_i and
            // is the word the caller reads.
            newV1 = z1 ^ z2;
            newV0 = MAT0NEG(-11, z0) ^ MAT0NEG(-7, z1) ^ MAT0NEG(-13, z2);
            // Adding 31 under the mask steps back one slot: 5 becomes 4, and 0 becomes 31.
            state_i = (state_i + 31) & (R - 1);


        }

        public double GenerateDouble()
        {
            Generate();
            return STATE[state_i] * FACT;
        }

        /// <summary>
        /// use this float value Vs https://docs.unity3d.com/ScriptReference/Random-value.html
        /// </summary>
        public float value
        {
            get { return GenerateFloat(); }
        }

        public float GenerateFloat()
        {
            Generate();
            return (float)(STATE[state_i] * FACT);
        }

        public uint GenerateUint()
        {
            Generate();
            return STATE[state_i];
        }

        uint VM1
        {
            get { return STATE[(state_i + M1) & (R - 1)]; }
        }


        uint VM2
        {
            get { return STATE[(state_i + M2) & (R - 1)]; }
        }

        uint VM3
        {
            get { return STATE[(state_i + M3) & (R - 1)]; }
        }


        uint newV1
        {
            get { return STATE[state_i]; }
            set { STATE[state_i] = value; }
        }

        uint V0
        {
            get { return STATE[state_i]; }
        }

        uint VRm1
        {
            get { return STATE[(state_i + 31) & (R - 1)]; }
        }

        uint newV0
        {
            get { return STATE[(state_i + 31) & (R - 1)]; }
            set { STATE[(state_i + 31) & (R - 1)] = value; }
        }

        /// <summary>
        /// Random integer between 0 and max
        /// </summary>
        /// <param name="max">Maximum value.</param>
        public int Range(int max)
        {
            // Gives [0, max) for positive max; zero throws DivideByZeroException.
            return (int)(GenerateUint() % max);
        }

        /// <summary>
        /// Random float between 0 and max
        /// </summary>
        /// <param name="max">Maximum number.</param>
        public float Range(float max)
        {
            return (float)GenerateDouble() * max;
        }

        /// <summary>
        /// Random integer between min and max
        /// </summary>
        public int Range(int min, int max)
        {
            // Result is in [min, max); equal bounds throw DivideByZeroException.
            return (int)(min + (GenerateUint() % (max - min)));
        }

        /// <summary>
        /// Random float between min and max
        /// </summary>
        public float Range(float min, float max)
        {
            // For example, min 2, max 6 and a draw of 0.5 give 4.
            return min + (float)GenerateDouble() * (max - min);
        }

        /// <summary>
        /// Seeded constructor/reseed.
        /// Seed with n uints. 
        /// Should seed with random numbers.
        /// </summary>
        public void Seed(uint[] seed)
        {


            // Reads exactly R entries: a shorter array throws IndexOutOfRangeException, and extra
            // entries are ignored.
            state_i = 0;

            for (int i = 0; i < R; i++)
            {
                STATE[i] = seed[i];
            }
        }


        static uint Identity(uint v)
        {
            return v;
        }

        static uint MAT0POS(int t, uint v)
        {
            return v ^ (v >> t);
        }

        static uint MAT0NEG(int t, uint v)
        {
            // Shifts left by -t, so MAT0NEG(-7, 1) gives 129.
            return v ^ (v << (-(t)));
        }
    }
}
