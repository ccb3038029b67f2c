/*
 * Deep-copies an object graph by writing it with BinaryFormatter into a memory stream and reading
 * it back, so each type it reaches must be serializable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace JalteZo
{
    public static class Helper
    {
        public static T CloneDeep<T> (this T target )
        {
            // Null comes back as null, so setters that call this may be given null.
            if (target == null) return target;
            object clone = null;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter binary = new BinaryFormatter();
                binary.Serialize(ms, target);
                ms.Position = 0;
                clone = binary.Deserialize(ms);
            }
            return (T)clone;
        }
    }
}
