/*
 * Holds a Monitor lock on the target from construction until Dispose, so a using block scopes
 * exclusive access to that object.
 */
using System;
using System.Runtime.CompilerServices;

public sealed class ScopedLock : IDisposable
{
	object lockObject;
	public ScopedLock( object target ) { lockObject = target; System.Threading.Monitor.Enter( lockObject ); }
	public void Dispose( ) { System.Threading.Monitor.Exit( lockObject ); }

}
