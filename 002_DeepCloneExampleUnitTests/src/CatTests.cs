/*
 * Runs the shared deep-clone tests on a Cat with a CatOwner, then checks that cloning also clones
 * the owner and Name, that Equals rejects another owner or null, and that the constructor rejects
 * a null owner or an empty name.
 */
using System;
using DeepCloneExample;
using NSubstitute;
using NUnit.Framework;

namespace DeepCloneExampleUnitTests
{
    [TestFixture]
    public class CatTests : IDeepCloneableTests<Cat>
    {
        protected override Cat GetCloneableObject()
        {
            var catOwner = new CatOwner("Danny", 23);
            return new Cat(catOwner, "Dr. Piddles", 4);
        }

        [Test]
        public void DeepClone_CatClone_DeepClonesCatOwner()
        {
            // ForPartsOf keeps CatOwner's real behaviour while recording calls, so Received can
            // confirm that the Cat's DeepClone invoked the owner's DeepClone.
            var catOwnerSub = Substitute.ForPartsOf<CatOwner>("NotDanny", 9);
            var cat = new Cat(catOwnerSub, "Sir Bottomsworth", 5);

            cat.DeepClone();

            catOwnerSub.Received().DeepClone();
        }

        [Test]
        public void DeepClone_CatClone_DeepClonesName()
        {
            // Substitute.For stubs the owner's virtual members, so only the Cat's own Name
            // handling is under test here.
            var catOwnerSub = Substitute.For<CatOwner>("NotDanny", 9);

            var originalCat = new Cat(catOwnerSub, "Captain Whiskers", 7);

            var clonedCat = originalCat.DeepClone();


            Assert.False(ReferenceEquals(originalCat.Name, clonedCat.Name));
        }

        [Test]
        public void Equals_DifferentOwnerOrNull_ReturnsFalse()
        {
            var cat = new Cat(new CatOwner("Danny", 23), "Dr. Piddles", 4);
            var otherOwnersCat = new Cat(new CatOwner("NotDanny", 9), "Dr. Piddles", 4);

            Assert.False(cat.Equals(otherOwnersCat));
            Assert.False(cat.Equals(null));
        }

        [Test]
        public void Constructor_MissingOwnerOrName_ThrowsArgumentNullException()
        {
            var catOwner = new CatOwner("Danny", 23);

            Assert.Throws<ArgumentNullException>(() => new Cat(null, "Dr. Piddles", 4));
            Assert.Throws<ArgumentNullException>(() => new Cat(catOwner, "", 4));
        }
    }
}
