/*
 * Event data naming one mapping entry by node ID, main index and sub index, plus the kind of list
 * change. The constructor assigns all four through protected setters, so only this class or a
 * subclass can change them.
 */
using System;
using System.ComponentModel;

namespace Belrilor.ManagerConfigurationTool.Mapping
{
	public class MappingChangedEventArgs : EventArgs
	{
		private byte nodeID;
		private int mainIndex;
		private byte subIndex;
		private ListChangedType changeType;
		public byte NodeID
		{
			get
			{
				return this.nodeID;
			}
			protected set
			{
				this.nodeID = value;
			}
		}
		public int MainIndex
		{
			get
			{
				return this.mainIndex;
			}
			protected set
			{
				this.mainIndex = value;
			}
		}
		public byte SubIndex
		{
			get
			{
				return this.subIndex;
			}
			protected set
			{
				this.subIndex = value;
			}
		}
		/// <summary>
		/// Reuses the standard System.ComponentModel list change kinds rather than a custom enum.
		/// </summary>
		public ListChangedType ChangeType
		{
			get
			{
				return this.changeType;
			}
			protected set
			{
				this.changeType = value;
			}
		}
		public MappingChangedEventArgs(byte nodeID, int mainIndex, byte subIndex, ListChangedType changeType)
		{
			this.NodeID = nodeID;
			this.MainIndex = mainIndex;
			this.SubIndex = subIndex;
			this.ChangeType = changeType;
		}
	}
}
