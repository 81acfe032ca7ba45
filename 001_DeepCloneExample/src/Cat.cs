/*
 * Holds a cat's owner, name and age, checks them in the constructor, and makes independent copies
 * through DeepClone, which calls the protected copy constructor. That constructor deep-clones the
 * owner instead of sharing it. Equality and hashing compare all three fields by value, so a clone
 * equals its source while holding its own owner object.
 */
using System;

namespace DeepCloneExample
{
    [Serializable]
    public class Cat : IDeepCloneable<Cat>
    {
        public virtual CatOwner CatOwner { get; private set; }
        public virtual string Name { get; private set; }
        public virtual int Age { get; private set; }

        //----------------------------------------------------------------------

        public Cat(CatOwner catOwner, string name, int age)
        {
            if (catOwner == null)
                throw new ArgumentNullException(nameof(catOwner));

            // Age gets no range check. A null owner and a null or empty name both throw
            // ArgumentNullException.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            CatOwner = catOwner;
            Name = name;
            Age = age;
        }

        /// <summary>
        /// Protected so that callers go through DeepClone, while subclasses can reuse it to copy
        /// the base fields.
        /// </summary>
        protected Cat(Cat cat)
        {
            if (cat == null)
                throw new ArgumentNullException(nameof(cat));

            CatOwner = cat.CatOwner.DeepClone();
            Name = string.Copy(cat.Name);
            Age = cat.Age;
        }

        //----------------------------------------------------------------------

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Cat))
                return false;

            return Equals(obj as Cat);
        }

        /// <summary>
        /// Only reached through Equals(object), which has already rejected null, so cat is treated
        /// as non-null. The owner is compared by value through CatOwner.Equals.
        /// </summary>
        protected virtual bool Equals(Cat cat)
        {
            if ((!cat.Age.Equals(Age) || !Name.Equals(cat.Name))
                || (!CatOwner.Equals(cat.CatOwner)))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Every field that Equals compares feeds this XOR, so equal cats always hash alike.
            return CatOwner.GetHashCode() ^ Age.GetHashCode() ^ Name.GetHashCode();
        }

        //----------------------------------------------------------------------

        public virtual Cat DeepClone()
        {
            return new Cat(this);
        }
    }
}
