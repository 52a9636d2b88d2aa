/*
 * Three configuration codes with implicit values OFF = 0, MES = 1 and SIMM = 2, so a
 * default-initialized ConfigCode is OFF.
 */
namespace com.daltenor.mes.simm
{
	public enum ConfigCode
	{
		OFF,
		MES,
		SIMM
	}
}
