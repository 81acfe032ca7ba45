/*
 * Models a cat owner as a name-and-age value whose properties have private setters. Equality
 * compares those two values, and DeepClone copies the object through the protected copy
 * constructor. The owner holds no other object references, so its clone only has to copy the name
 * and the age.
 */
using System;

namespace DeepCloneExample
{
    [Serializable]
    public class CatOwner : IDeepCloneable<CatOwner>
    {
        public virtual string Name { get; private set; }
        public virtual int Age { get; private set; }

        //----------------------------------------------------------------------

        public CatOwner(string name, int age)
        {
            // Only a null or empty name is rejected, and both cases throw ArgumentNullException.
            // Age is accepted as given.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            Name = name;
            Age = age;
        }

        /// <summary>
        /// Used by DeepClone and open to subclasses. It relies on the source's name having already
        /// passed the public constructor's check.
        /// </summary>
        protected CatOwner(CatOwner catOwner)
        {
            if (catOwner == null)
                throw new ArgumentNullException(nameof(catOwner));

            Name = string.Copy(catOwner.Name);
            Age = catOwner.Age;
        }

        //----------------------------------------------------------------------

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is CatOwner))
                return false;

            return Equals(obj as CatOwner);
        }

        protected virtual bool Equals(CatOwner catOwner)
        {
            // Only reached after Equals(object) has rejected null and anything that is not a
            // CatOwner.
            if ((!catOwner.Age.Equals(Age) || !Name.Equals(catOwner.Name)))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return Age.GetHashCode() ^ Name.GetHashCode();
        }

        //----------------------------------------------------------------------

        public virtual CatOwner DeepClone()
        {
            return new CatOwner(this);
        }
    }
}
