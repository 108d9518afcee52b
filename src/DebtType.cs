/// <summary>
/// Two directions a debt can have, with fixed integer values 0 and 1.
/// </summary>
public enum DebtType
{
    ToMe = 0,
    FormMe = 1
}
