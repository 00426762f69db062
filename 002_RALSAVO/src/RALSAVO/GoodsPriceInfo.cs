using System;
using ProtoBuf;
namespace RALSAVO
{
	/// <summary>
	/// One goods of a store list as the server sends it: the item and quantity, its price in each
	/// currency (0 = not sold for that currency), the conditions to buy it (role level, guild level
	/// and wealth, best rank) and how many buys are left (nReset).
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"GoodsPriceInfo")]
	public class GoodsPriceInfo : global::ProtoBuf.IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"nItemID", DataFormat = DataFormat.TwosComplement)]
		public int nItemID { get; set; }
		[ProtoMember(2, IsRequired = false, Name=@"nQuantity", DataFormat = DataFormat.TwosComplement)]
		public uint nQuantity { get; set; }
		[ProtoMember(3, IsRequired = false, Name=@"nMoneyPrice", DataFormat = DataFormat.TwosComplement)]
		public int nMoneyPrice { get; set; }
		[ProtoMember(4, IsRequired = false, Name=@"nScorePrice", DataFormat = DataFormat.TwosComplement)]
		public int nScorePrice { get; set; }
		[ProtoMember(5, IsRequired = false, Name=@"nGameCoinPrice", DataFormat = DataFormat.TwosComplement)]
		public int nGameCoinPrice { get; set; }
		[ProtoMember(6, IsRequired = false, Name=@"nGuilDWealth", DataFormat = DataFormat.TwosComplement)]
		public int nGuilDWealth { get; set; }
		[ProtoMember(7, IsRequired = false, Name=@"nPrestPrice", DataFormat = DataFormat.TwosComplement)]
		public int nPrestPrice { get; set; }
		[ProtoMember(8, IsRequired = false, Name=@"nSoulPrice", DataFormat = DataFormat.TwosComplement)]
		public int nSoulPrice { get; set; }
		[ProtoMember(9, IsRequired = false, Name=@"nReqLevel", DataFormat = DataFormat.TwosComplement)]
		public int nReqLevel { get; set; }
		[ProtoMember(10, IsRequired = false, Name=@"nGuildLevel", DataFormat = DataFormat.TwosComplement)]
		public int nGuildLevel { get; set; }
		[ProtoMember(11, IsRequired = false, Name=@"nTotalWealth", DataFormat = DataFormat.TwosComplement)]
		public int nTotalWealth { get; set; }
		[ProtoMember(12, IsRequired = false, Name=@"nBestRank", DataFormat = DataFormat.TwosComplement)]
		public int nBestRank { get; set; }
		[ProtoMember(13, IsRequired = false, Name=@"nReset", DataFormat = DataFormat.TwosComplement)]
		public int nReset { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
