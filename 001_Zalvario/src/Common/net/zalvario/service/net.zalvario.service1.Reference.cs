namespace Zalvario.Common.net.zalvario.service {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestCommitCSRsCompletedEventHandler(object sender, TestCommitCSRsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestFunctionCompletedEventHandler(object sender, TestFunctionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestGetAssemblyDirectoryCompletedEventHandler(object sender, TestGetAssemblyDirectoryCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestGetBetaSiteValidationCompletedEventHandler(object sender, TestGetBetaSiteValidationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestGetProductEligibilityAndCustomerStatisticRequestCompletedEventHandler(object sender, TestGetProductEligibilityAndCustomerStatisticRequestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestIsEligibleForPermanentRegistrationKeyCompletedEventHandler(object sender, TestIsEligibleForPermanentRegistrationKeyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestIsProductEligibleCompletedEventHandler(object sender, TestIsProductEligibleCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestPostStatisticsCompletedEventHandler(object sender, TestPostStatisticsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestReplaceInvalidXMLInnerTextCompletedEventHandler(object sender, TestReplaceInvalidXMLInnerTextCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestRetrieveCSRsCompletedEventHandler(object sender, TestRetrieveCSRsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestRetrieveCompanyProductMaintenanceCompletedEventHandler(object sender, TestRetrieveCompanyProductMaintenanceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestRetrieveKeyCompletedEventHandler(object sender, TestRetrieveKeyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestRetrieveKeysCompletedEventHandler(object sender, TestRetrieveKeysCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestRetrieveLatestRewindVersionCompletedEventHandler(object sender, TestRetrieveLatestRewindVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestRetrieveProductMaintenanceByCompanyNumberCompletedEventHandler(object sender, TestRetrieveProductMaintenanceByCompanyNumberCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TestSubmitCustomerStatisticRequestCompletedEventHandler(object sender, TestSubmitCustomerStatisticRequestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void EncryptCompletedEventHandler(object sender, EncryptCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void FunctionCompletedEventHandler(object sender, FunctionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void RetrieveACOMKeyCompletedEventHandler(object sender, RetrieveACOMKeyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void RetrieveZalvarioKeyCompletedEventHandler(object sender, RetrieveZalvarioKeyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void RetrieveNewestReleaseCompletedEventHandler(object sender, RetrieveNewestReleaseCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void DecryptCompletedEventHandler(object sender, DecryptCompletedEventArgs e);
}
