/*
 * Walks a Layers collection by index so it can be used in foreach. MoveNext moves a cursor that
 * starts at -1 and stops at the last index. Current reads that position through the collection's
 * indexer. Count is read again on every step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrariDex
{
	public partial class Layers : MetadataContainer, ITransformable
	{
        public class enumerator : IEnumerator<Layer>
		{
			#region Private Members
			public Layers colInst;
			/// <summary>
			/// The cursor is -1 before the first MoveNext and never passes Count minus one.
			/// </summary>
			public int currentIndex;
			#endregion

            public enumerator(Layers myArr)
            {
                colInst = myArr;
                currentIndex = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual Boolean MoveNext()
            {
                int index = currentIndex;
                int lastIndex = (int)colInst.Count - 1;

                // With Count 3 the cursor goes from -1 to 0, 1 and 2, and the fourth call returns
                // false. With Count 0, lastIndex is -1, so the first call returns false.
                if (index < lastIndex)
                {
                    currentIndex = index + 1;
                    return true;
                }

                return false;
            }

            public virtual Layer Current
            {
                get
                {
                    try
                    {
                        // Before MoveNext, -1 cast to uint becomes 4294967295, which the indexer
                        // rejects, so the message is printed and null is returned.
                        return colInst[(uint)currentIndex];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        Console.WriteLine("The current item must be accessed within the range of available items");
                        return null;
                    }
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Unlike the typed Current, this lets the indexer's IndexOutOfRangeException
                    // propagate.
                    return colInst[(uint)currentIndex];                    
                }
            }

			public virtual void Reset()
			{

			}

            private void ReleaseOnFinalize()
            {
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
		}
	}
}
