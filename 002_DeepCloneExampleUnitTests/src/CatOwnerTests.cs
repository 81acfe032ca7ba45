/*
 * Runs the shared deep-clone tests on a CatOwner, then checks that a clone holds its own Name
 * string and that the constructor rejects an empty name.
 */
using System;
using DeepCloneExample;
using NUnit.Framework;

namespace DeepCloneExampleUnitTests
{
    [TestFixture]
    public class CatOwnerTests : IDeepCloneableTests<CatOwner>
    {
        protected override CatOwner GetCloneableObject()
        {
            return new CatOwner("Danny", 23);
        }

        [Test]
        public void DeepClone_CatOwnerClone_ClonesCatOwnerName()
        {
            var originalOwner = new CatOwner("Mr. Biscuits", 38);

            var clonedOwner = originalOwner.DeepClone();

            // Reference check, since a shared string would still pass a value comparison.
            Assert.False(ReferenceEquals(originalOwner.Name, clonedOwner.Name));
        }

        [Test]
        public void Constructor_MissingName_ThrowsArgumentNullException()
        {
            Assert.Throws<ArgumentNullException>(() => new CatOwner("", 23));
        }
    }
}
