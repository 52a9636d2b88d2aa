/*
 * Converts between numeric codes 1 to 8 and level labels such as "2a", so toCode(toString(n))
 * returns n for each of them.
 */
namespace com.daltenor.mes.proxy
{
public class MslLevel
{
	public static string toString(int msdLevel){
		switch (msdLevel) {
			case 1:
				return "1";
			case 2:
				return "2";
			case 3:
				return "2a";
			case 4:
				return "3";
			case 5:
				return "4";
			case 6:
				return "5";
			case 7:
				return "5a";
			case 8:
				return "6";
			// Any other code, including zero and negative codes, maps to "1".
			default: return "1";
		}
	}
	
	public static int toCode(string daltenorLevel){
		switch (daltenorLevel){
			case "1":
				return 1;
			case "2":
				return 2;
			case "2a":
			case "2A":
				return 3;
			case "3":
				return 4;
			case "4":
				return 5;
			case "5":
				return 6;
			case "5a":
			case "5A":
				return 7;
			case "6":
				return 8;
			// Unknown labels and null give 1; letter suffixes are accepted in either case.
			default: return 1;
		}
	}
}
}
