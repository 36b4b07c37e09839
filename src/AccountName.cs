/// <summary>
/// Seven named accounts with explicit values zero through six, in declaration order.
/// </summary>
public enum AccountName {
	JalvaNex = 0,
	DorralorStudio = 1,
	BrameFen = 2,
	TalriZa = 3,
	BrataLio = 4,
	SelvaLin = 5,
	RenbeBex = 6
}
