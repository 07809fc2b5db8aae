/*
 * Checks for each area scene and six seeds that the generated level is a row of blocks laid anchor
 * to anchor. A block is a root object with exactly two children, the first named LeftAnchor;
 * sorted by x, each block's second child must lie within 0.001 of the next block's first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LevelTests
    {
        [Theory]
        [InlineData("Menu Load")]
        [InlineData("LevelGen2")]
        [InlineData("LevelGen3")]
        [InlineData("LevelGen4")]
        [InlineData("LevelGen5")]
        public void EachAreaIsBuiltAnchorToAnchorWithDifferentSides(string scene)
        {
            for (int seed = 0; seed < 6; seed++)
            {
                World.Fresh(seed);
                World.Load(scene);
                Transform[] blocks = Object.FindObjectsOfType<Transform>()
                    .Where(t => t.parent == null && t.childCount == 2 && t.GetChild(0).name == "LeftAnchor")
                    .OrderBy(t => t.position.x).ToArray();
                Assert.True(blocks.Length >= 5);
                for (int i = 1; i < blocks.Length; i++)
                    Assert.True(Vector3.Distance(blocks[i - 1].GetChild(1).position, blocks[i].GetChild(0).position) < 1e-3f,
                        scene + ": " + blocks[i - 1].name + " does not meet " + blocks[i].name);
                // The home block's name has Starter but not Wall; it needs a block on each side,
                // and those two must differ.
                int home = System.Array.FindIndex(blocks, b => b.name.Contains("Starter") && !b.name.Contains("Wall"));
                Assert.NotEqual(blocks[home - 1].name, blocks[home + 1].name);
                Assert.Empty(Engine.Errors);
            }
        }
    }
}
