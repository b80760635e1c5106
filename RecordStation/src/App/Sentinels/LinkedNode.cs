/*
 * Node holding a flag, a ushort value and two node links.
 */
namespace App.Sentinels
{
	internal sealed class LinkedNode
	{
		internal bool isFlagged = false;

		internal ushort data;

		internal LinkedNode primary;

		internal LinkedNode secondary;
	}
}
