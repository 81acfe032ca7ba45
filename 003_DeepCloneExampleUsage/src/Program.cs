/*
 * Builds a cat with an owner, deep-clones it, and prints the clone's fields, whether it shares
 * instances with the original, and whether they compare equal.
 */
using System;
using DeepCloneExample;

namespace DeepCloneExampleUsage
{
    public static class Program
    {
        public static void Main()
        {
            var owner = new CatOwner("Danny", 23);
            var cat = new Cat(owner, "Dr. Piddles", 4);

            var clone = cat.DeepClone();

            Console.WriteLine($"Clone: {clone.Name}, age {clone.Age}, owner {clone.CatOwner.Name} ({clone.CatOwner.Age})");
            Console.WriteLine($"Same cat instance: {ReferenceEquals(cat, clone)}");
            // Checks the nested owner reference, showing whether the owner was copied or reused.
            Console.WriteLine($"Same owner instance: {ReferenceEquals(cat.CatOwner, clone.CatOwner)}");
            Console.WriteLine($"Clone equals original: {cat.Equals(clone)}");
        }
    }
}
