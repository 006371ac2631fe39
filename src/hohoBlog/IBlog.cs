/*
 * Common contract for blog clients that sign in, then publish an entry.
 */
using System;

namespace hohoBlog
{
		interface IBlog
	{
		bool Login(String username, String password);
		bool AddBlog(String aSubject, String anEvent);

		String name
		{
			get;
		}

	}
}
