using Android.Runtime;

namespace Com.Zenvotra.Scanner
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.zenvotra.scanner']/interface[@name='ICallBack']"
	[Register("com/zenvotra/scanner/ICallBack", "", "Com.Zenvotra.Scanner.ICallBackInvoker")]
	public interface ICallBack : global::Android.OS.IInterface
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/interface[@name='ICallBack']/method[@name='onFiled' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register("onFiled", "(I)V", "GetOnFiled_IHandler:Com.Zenvotra.Scanner.ICallBackInvoker, FensarelL2bindings")]
		void OnFiled(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/interface[@name='ICallBack']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.zenvotra.scanner.entity.Entity']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register("onSuccess", "(Lcom/zenvotra/scanner/entity/Entity;)V", "GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler:Com.Zenvotra.Scanner.ICallBackInvoker, FensarelL2bindings")]
		void OnSuccess(global::Com.Zenvotra.Scanner.Entity.Entity p0);
	}
}
