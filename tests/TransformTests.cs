using Microsoft.Xna.Framework;
using NRDataLibrary;
using Xunit;

namespace NRDataLibrary.Tests
{
    public class TransformTests
    {
        [Fact]
        public void ToMatrixScalesThenRotatesThenTranslates()
        {
            var transform = new Transform(new Vector3(10, 0, 0), new Vector3(2, 3, 1), Quaternion.CreateFromAxisAngle(Vector3.UnitZ, MathHelper.PiOver2));

            Vector3 moved = Vector3.Transform(Vector3.UnitX, transform.ToMatrix());

            // (1,0,0) scaled to (2,0,0), turned a quarter about Z to (0,2,0), moved to (10,2,0);
            // turning before scaling would give (10,3,0), moving first (0,22,0).
            Assert.Equal(10f, moved.X, 4);
            Assert.Equal(2f, moved.Y, 4);
            Assert.Equal(0f, moved.Z, 4);
        }

        [Fact]
        public void NewTransformIsTheIdentity()
        {
            Assert.Equal(Matrix.Identity, new Transform().ToMatrix());
        }
    }
}
