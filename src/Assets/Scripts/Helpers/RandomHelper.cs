using System.Collections.Generic;
using System;
using System.Linq;

namespace Assets.Scripts.Helpers
{
    public class RandomHelper
    {
        /// <summary>
        /// One shared generator, because new Random instances created close together can give the
        /// same sequence.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// 取得随机数[a,b)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int GetInt(int a, int b)
        {
            // The bounds may come in either order; the smaller is inclusive and the larger
            // exclusive. Equal bounds return that value.
            if (b > a)
            {
                return random.Next(a, b);
            }
            else
            {
                return random.Next(b, a);
            }

        }

        /// <summary>
        /// 取得随机浮点数[a,b)
        /// </summary>
        public static float GetFloat(float a, float b)
        {
            if (b > a)
            {
                // Steps of 0.001; for example, (0.5, 1.5) picks from 500 to 1499 and returns 0.5
                // to 1.499.
                return random.Next((int)(a * 1000f), (int)(b * 1000f)) / 1000f;
            }
            else
            {
                return random.Next((int)(b * 1000f), (int)(a * 1000f)) / 1000f;
            }
        }


        /// <summary>
        /// 准备产生一个0到1之间的double  0.0到1.0
        /// </summary>
        /// <returns></returns>
        public static float RandomDouble()
        {
            return (float)random.NextDouble();
        }

        /// <summary>
        /// 产生bool的随机值
        /// </summary>
        /// <returns></returns>
        public static bool GetBool()
        {
            // 0 to 199 has as many even values as odd ones, so true and false are equally likely.
            return random.Next(200) % 2 == 0;
        }


        /// <summary>
        /// 如果提供的值 99% 则可能性 1%，可能性分布 99,0.9,0.09...
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public static int WhileCreate(List<float> prop)
        {
            float max = 0;
            // The loop sums every weight; temp only ends it after the last one.
            int temp = prop.Count - 1;
            foreach (var item in prop)
            {
                max += item;
                temp--;
                if (temp < 0)
                {
                    break;
                }
            }
            temp = prop.Count - 1;
            // The sum is scaled by 100 before the cast, so a sum of 0.6 gives a roll in [0, 0.6)
            // in steps of 0.01.
            float value = random.Next(0, (int)(max * 100)) / 100.0f;

            max = 0;
            for (int i = 0; i < prop.Count; i++)
            {
                // The last weight is never added here, so reaching the end returns the last index.
                temp--;
                if (temp < 0)
                {
                    break;
                }
                max += prop[i];
                if (max > value)
                {
                    return i;
                }
            }
            return prop.Count - 1;
        }
    }
}
