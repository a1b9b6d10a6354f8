/*
 * Wraps an integer error code, with a factory for code 100 and equality by code value.
 */
namespace SECMGUI
{
	internal class Err_Code
	{
		private int m_code_number;
		public Err_Code(int code_number)
		{
			this.m_code_number = code_number;
		}
		public int get_code()
		{
			return this.m_code_number;
		}
		public static Err_Code create_code_disconnectted()
		{
			return new Err_Code(100);
		}
		public bool is_equals(Err_Code a)
		{
			return a.get_code() == this.m_code_number;
		}
	}
}
