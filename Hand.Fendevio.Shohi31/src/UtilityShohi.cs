using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public static partial class UtilityShohi
    {
        /// <summary>The kind of return of the data set (X_SHINKOKUKBNkubunCD).</summary>
        public static ShinkokuKubunCD GetShinkokuKubun(DataManager D)
        {
            return (ShinkokuKubunCD)D["X_SHINKOKUKBNkubunCD"].I;
        }
    }
}
