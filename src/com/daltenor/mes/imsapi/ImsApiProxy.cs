/*
 * Wraps an IMSApiDotNet behind a transparent proxy for IIMSApi and logs every call through
 * LogHandler. Invoke matches the call to a public method of the wrapped object by name and logs
 * the input arguments. It then invokes that method and logs the result, the elapsed milliseconds
 * and the out arguments. It returns the result in a ReturnMessage together with the args array
 * that the invocation filled.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Diagnostics;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.client.dotnet;

namespace com.daltenor.mes.imsapi
{

/// <summary>
/// this proxy interprets the messages of an IMSApiDotNet instance. For debug
/// purposes the arguments, return values and time to call the method are logged.
/// </summary>
public class ImsApiProxy : RealProxy
{
	/// <summary>
	/// Serves each call; the proxy keeps no other state.
	/// </summary>
	private IMSApiDotNet delegateObject;

	public ImsApiProxy(IMSApiDotNet delegateObject):base(typeof(IIMSApi))
	{
		this.delegateObject = delegateObject;
	}
	
	public override IMessage Invoke(IMessage message)
	{
		DateTime start = DateTime.Now;
		IMethodCallMessage call = (IMethodCallMessage) message;
		
		// Matching is by name only and stops at the first hit, so overloads that share a name all
		// go to whichever one GetMethods lists first.
		MethodInfo[] methods = delegateObject.GetType().GetMethods();
		MethodInfo method = null;
		foreach(MethodInfo m in methods){
			if (m.Name.Equals(call.MethodName)){
				method = m;
				break;
			}
		}
		
		com.daltenor.mes.proxy.LogHandler.log("dalteNor-OIB", TraceEventType.Information, "IMSAPI call "+ method.Name);

		object[] args = call.Args;
		if (args != null && args.Length > 0){
			ParameterInfo[] parameters = method.GetParameters();
			for(int i=0;i < args.Length;i++){
				object argument = args[i];
				// Out parameters carry no input value, so they are logged only after the call.
				if (parameters[i].IsOut){
					continue;
				}
				if (argument == null) 
					continue;
				
				// Types not handled below are logged as "???", and the session context is logged
				// as an empty string.
				string sArgument = "???";
				if (argument.GetType() == typeof(IMSApiSessionContextStruct)){
					sArgument = "";
				}
				if (argument.GetType() == typeof(System.String)){
					sArgument = argument.ToString();
				}
				if (argument.GetType() == typeof(System.Int32)){
					sArgument = argument.ToString()??"";
				}
				if (argument.GetType() == typeof(System.Double)){
					sArgument = argument.ToString()??"";
				}
				if (argument.GetType() == typeof(KeyValue[] )){
					sArgument = "";				
					KeyValue[] v = (KeyValue[])argument;
					for(int j=0;j<v.Length;j++)
						sArgument = sArgument + "\n    key: "+ v[j].key + " value:" + v[j].value;
				}
				if (argument.GetType() == typeof(System.String[]))
				{
					sArgument = "";
					String[] v = (String[]) argument;
					for (int j = 0; j < v.Length; j++)
					{	    
						sArgument = sArgument + "\n    ["+j+"]:"+ v[j];
					}
				}
				com.daltenor.mes.proxy.LogHandler.log("dalteNor-OIB", TraceEventType.Information, "     " + i +":"+ parameters[i].Name+":"+ sArgument);
			}
		}

		// Exceptions from the method leave Invoke as TargetInvocationException, so no result or
		// timing is logged for them.
		Object result = method.Invoke(delegateObject, args);
		
		// Measured with DateTime.Now from entry, so it includes the argument logging above.
		System.TimeSpan dtDiff = DateTime.Now - start;
		com.daltenor.mes.proxy.LogHandler.log("dalteNor-OIB", TraceEventType.Information, "IMSAPI call returned " + result + " in " + (long)dtDiff.TotalMilliseconds + " millies");
		// Second pass over the out parameters that Invoke has now filled; ref parameters are not
		// IsOut and appear only in the first pass.
		if (args != null && args.Length > 0)
		{
		    ParameterInfo[] parameters = method.GetParameters();
		    for (int i = 0; i < args.Length; i++)
		    {
		        if (!parameters[i].IsOut)
		            continue;

		        object argument = args[i];
		        if (argument == null)
		            continue;
        
		        string sArgument = "???";
		        if (argument.GetType() == typeof(IMSApiSessionContextStruct))
		        {
		            sArgument = "";
		        }
		        if (argument.GetType() == typeof(System.String))
		        {
		            sArgument = argument.ToString();
		        }
		        if (argument.GetType() == typeof(System.Int32))
		        {
		            sArgument = argument.ToString() ?? "";
		        }
		        if (argument.GetType() == typeof(System.String[]))
		        {
		            sArgument = "";
		            String[] v = (String[]) argument;
		            for (int j = 0; j < v.Length; j++)
		            {
		                sArgument = sArgument + "\n    [" + j + "]:" + v[j];
		            }
		        }
		        com.daltenor.mes.proxy.LogHandler.log("dalteNor-OIB", TraceEventType.Information, "     " + parameters[i].Name + ":" + sArgument);
		    }
		}
		
		return new ReturnMessage(result, args, 0, call.LogicalCallContext, call);
	}

}
}
