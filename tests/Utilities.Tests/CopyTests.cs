/*
 * Checks that Copy.DeepCopy gives an equal but separate object graph, and that it throws for a
 * type it cannot serialize.
 */
namespace Utilities.Tests
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Xunit;

    public class CopyTests
    {
        private class WithoutDefaultConstructor
        {
            public WithoutDefaultConstructor(int value)
            {
            }
        }

        [Fact]
        public void DeepCopyCopiesNestedObjects()
        {
            var item = new Dictionary<string, List<int>> { { "a", new List<int> { 1, 2 } } };

            Dictionary<string, List<int>> copy = Copy.DeepCopy(item);

            Assert.Equal(item, copy);
            Assert.NotSame(item, copy);
            // The inner list is a new instance too, so the copy is deep, not shallow.
            Assert.NotSame(item["a"], copy["a"]);
        }

        [Fact]
        public void DeepCopyThrowsWhenItCannotSerializeTheItem()
        {
            // No parameterless constructor and no data contract, so serialization fails.
            var item = new WithoutDefaultConstructor(1);

            Assert.Throws<InvalidDataContractException>(() => Copy.DeepCopy(item));
        }
    }
}
