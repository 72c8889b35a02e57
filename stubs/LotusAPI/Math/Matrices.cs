// Stand-in for LotusAPI.Math's matrices (outside library). Matrixd.Inv is handed on to
// MathNet.Numerics.
using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace LotusAPI.Math
{
    /// <summary>A row-major matrix of any size; a single index reads the elements in order.</summary>
    public class Matrixd
    {
        protected readonly double[] _data;

        public int Rows { get; }
        public int Cols { get; }

        public Matrixd(int rows, int cols)
        {
            Rows = rows;
            Cols = cols;
            _data = new double[rows * cols];
        }

        public double this[int r, int c]
        {
            get => _data[r * Cols + c];
            set => _data[r * Cols + c] = value;
        }

        public double this[int i]
        {
            get => _data[i];
            set => _data[i] = value;
        }

        public Matrixd Transpose()
        {
            var t = new Matrixd(Cols, Rows);
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Cols; c++) t[c, r] = this[r, c];
            return t;
        }

        public Matrixd Inv()
        {
            var inv = Matrix<double>.Build.Dense(Rows, Cols, (r, c) => this[r, c]).Inverse();
            var m = new Matrixd(Rows, Cols);
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Cols; c++) m[r, c] = inv[r, c];
            return m;
        }

        public static Matrixd operator *(Matrixd a, Matrixd b)
        {
            var m = new Matrixd(a.Rows, b.Cols);
            for (int r = 0; r < a.Rows; r++)
                for (int c = 0; c < b.Cols; c++)
                    m[r, c] = Enumerable.Range(0, a.Cols).Sum(k => a[r, k] * b[k, c]);
            return m;
        }

        internal T CopyTo<T>(T m) where T : Matrixd
        {
            _data.CopyTo(m._data, 0);
            return m;
        }
    }

    /// <summary>A 3x3 rotation matrix.</summary>
    public class Matrix33d : Matrixd
    {
        public Matrix33d() : base(3, 3) { }

        public static Matrix33d Identity() => new Matrix33d { [0, 0] = 1, [1, 1] = 1, [2, 2] = 1 };

        public static Matrix33d operator -(Matrix33d a, Matrix33d b)
        {
            var m = new Matrix33d();
            for (int i = 0; i < 9; i++) m[i] = a[i] - b[i];
            return m;
        }

        public static Matrix33d operator *(Matrix33d a, Matrix33d b) => ((Matrixd)a * b).CopyTo(new Matrix33d());

        public static Vector3d operator *(Matrix33d m, Vector3d v) => new Vector3d(
            m[0, 0] * v.X + m[0, 1] * v.Y + m[0, 2] * v.Z,
            m[1, 0] * v.X + m[1, 1] * v.Y + m[1, 2] * v.Z,
            m[2, 0] * v.X + m[2, 1] * v.Y + m[2, 2] * v.Z);

        public Matrix44d Homogeneous()
        {
            var h = Matrix44d.Identity();
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++) h[r, c] = this[r, c];
            return h;
        }
    }

    /// <summary>A 4x4 homogeneous transform.</summary>
    public class Matrix44d : Matrixd
    {
        public Matrix44d() : base(4, 4) { }

        public static Matrix44d Identity() => new Matrix44d { [0, 0] = 1, [1, 1] = 1, [2, 2] = 1, [3, 3] = 1 };

        public static Matrix44d operator *(Matrix44d a, Matrix44d b) => ((Matrixd)a * b).CopyTo(new Matrix44d());

        public new Matrix44d Inv() => base.Inv().CopyTo(new Matrix44d());

        public Vector3d Translation => new Vector3d(this[0, 3], this[1, 3], this[2, 3]);
    }

    public static class Utils
    {
        const double Deg = System.Math.PI / 180;

        public static Matrix44d Trans4(Vector3d t)
        {
            var m = Matrix44d.Identity();
            m[0, 3] = t.X;
            m[1, 3] = t.Y;
            m[2, 3] = t.Z;
            return m;
        }

        public static Matrix33d RotX_Deg(double deg)
        {
            double c = System.Math.Cos(deg * Deg), s = System.Math.Sin(deg * Deg);
            return new Matrix33d { [0, 0] = 1, [1, 1] = c, [1, 2] = -s, [2, 1] = s, [2, 2] = c };
        }

        public static Matrix33d RotY_Deg(double deg)
        {
            double c = System.Math.Cos(deg * Deg), s = System.Math.Sin(deg * Deg);
            return new Matrix33d { [0, 0] = c, [0, 2] = s, [1, 1] = 1, [2, 0] = -s, [2, 2] = c };
        }

        public static Matrix33d RotZ_Deg(double deg)
        {
            double c = System.Math.Cos(deg * Deg), s = System.Math.Sin(deg * Deg);
            return new Matrix33d { [0, 0] = c, [0, 1] = -s, [1, 0] = s, [1, 1] = c, [2, 2] = 1 };
        }
    }
}
