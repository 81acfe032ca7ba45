/*
 * Base fixture whose three tests run against every derived fixture. Each subclass supplies an
 * instance via GetCloneableObject. The tests check that DeepClone returns a distinct object, that
 * the clone serializes to the same bytes as the original, and that both compare equal with equal
 * hash codes.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DeepCloneExample;
using NUnit.Framework;

namespace DeepCloneExampleUnitTests
{
    public abstract class IDeepCloneableTests<T> 
        where T : class, IDeepCloneable<T>
    {
        protected abstract T GetCloneableObject();

        [Test]
        public void DeepClone_ClonedObject_HasDifferntMemoryAddressThanOriginal()
        {
            var originalObject = GetCloneableObject();

            var clonedObject = originalObject.DeepClone();

            Assert.False(ReferenceEquals(originalObject, clonedObject));
        }

        [Test]
        public void DeepClone_ClonedObject_HasIdentitcalByteStreamToOriginal()
        {
            var originalObject = GetCloneableObject();
            // Bytes are captured before DeepClone runs, so a clone that altered the original would
            // show up as a mismatch.
            byte[] originalObjectByteStream = SerializeObjectToByteArray(originalObject);

            var clonedObject = originalObject.DeepClone();
            byte[] clonedObjectByteStream = SerializeObjectToByteArray(clonedObject);

            Assert.AreEqual(originalObjectByteStream, clonedObjectByteStream);
        }

        [Test]
        public void DeepClone_ClonedObject_EqualsOriginalWithSameHashCode()
        {
            var originalObject = GetCloneableObject();

            var clonedObject = originalObject.DeepClone();

            Assert.AreEqual(originalObject, clonedObject);
            Assert.AreEqual(originalObject.GetHashCode(), clonedObject.GetHashCode());
        }

        private byte[] SerializeObjectToByteArray(T value)
        {
            // BinaryFormatter needs T and every object it references to be marked serializable,
            // otherwise Serialize throws SerializationException.
            var bf = new BinaryFormatter();

            using (var memoryStream = new MemoryStream())
            {
                bf.Serialize(memoryStream, value);
                return memoryStream.ToArray();
            }
        }
    }
}
