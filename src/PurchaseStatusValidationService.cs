/// <summary>
/// Two enums: one names a per-platform purchase validation service, the other holds an approved or
/// unapproved result.
/// </summary>
public enum JcPurchaseValidationServiceName {
		PurchaseStatusAndroid, PurchaseStatusItunes
}

public enum JcPurchaseStatus {
	Approved, Unapproved
}
