namespace AutomaticCashManager.Client.Glory {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.glory.co.jp/bruebox.wsdl", ConfigurationName="Client.Glory.BrueBoxPortType")]
    public interface BrueBoxPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="OccupyOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.OccupyOperationResponse OccupyOperation(AutomaticCashManager.Client.Glory.OccupyOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="OccupyOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.OccupyOperationResponse> OccupyOperationAsync(AutomaticCashManager.Client.Glory.OccupyOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReleaseOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ReleaseOperationResponse ReleaseOperation(AutomaticCashManager.Client.Glory.ReleaseOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReleaseOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ReleaseOperationResponse> ReleaseOperationAsync(AutomaticCashManager.Client.Glory.ReleaseOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetStatusResponse GetStatus(AutomaticCashManager.Client.Glory.GetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetStatusResponse> GetStatusAsync(AutomaticCashManager.Client.Glory.GetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="OpenOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.OpenOperationResponse OpenOperation(AutomaticCashManager.Client.Glory.OpenOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="OpenOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.OpenOperationResponse> OpenOperationAsync(AutomaticCashManager.Client.Glory.OpenOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CloseOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CloseOperationResponse CloseOperation(AutomaticCashManager.Client.Glory.CloseOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CloseOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CloseOperationResponse> CloseOperationAsync(AutomaticCashManager.Client.Glory.CloseOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ChangeOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ChangeOperationResponse ChangeOperation(AutomaticCashManager.Client.Glory.ChangeOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ChangeOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ChangeOperationResponse> ChangeOperationAsync(AutomaticCashManager.Client.Glory.ChangeOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ChangeCancelOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ChangeCancelOperationResponse ChangeCancelOperation(AutomaticCashManager.Client.Glory.ChangeCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ChangeCancelOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ChangeCancelOperationResponse> ChangeCancelOperationAsync(AutomaticCashManager.Client.Glory.ChangeCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartCashinOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartCashinOperationResponse StartCashinOperation(AutomaticCashManager.Client.Glory.StartCashinOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartCashinOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartCashinOperationResponse> StartCashinOperationAsync(AutomaticCashManager.Client.Glory.StartCashinOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EndCashinOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.EndCashinOperationResponse EndCashinOperation(AutomaticCashManager.Client.Glory.EndCashinOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EndCashinOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.EndCashinOperationResponse> EndCashinOperationAsync(AutomaticCashManager.Client.Glory.EndCashinOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CashinCancelOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CashinCancelOperationResponse CashinCancelOperation(AutomaticCashManager.Client.Glory.CashinCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CashinCancelOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CashinCancelOperationResponse> CashinCancelOperationAsync(AutomaticCashManager.Client.Glory.CashinCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CashoutOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CashoutOperationResponse CashoutOperation(AutomaticCashManager.Client.Glory.CashoutOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CashoutOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CashoutOperationResponse> CashoutOperationAsync(AutomaticCashManager.Client.Glory.CashoutOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CashoutATMOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CashoutATMOperationResponse CashoutATMOperation(AutomaticCashManager.Client.Glory.CashoutATMOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CashoutATMOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CashoutATMOperationResponse> CashoutATMOperationAsync(AutomaticCashManager.Client.Glory.CashoutATMOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="InventoryOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.InventoryOperationResponse InventoryOperation(AutomaticCashManager.Client.Glory.InventoryOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="InventoryOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.InventoryOperationResponse> InventoryOperationAsync(AutomaticCashManager.Client.Glory.InventoryOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ResetOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ResetOperationResponse ResetOperation(AutomaticCashManager.Client.Glory.ResetOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ResetOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ResetOperationResponse> ResetOperationAsync(AutomaticCashManager.Client.Glory.ResetOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CollectOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CollectOperationResponse CollectOperation(AutomaticCashManager.Client.Glory.CollectOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CollectOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CollectOperationResponse> CollectOperationAsync(AutomaticCashManager.Client.Glory.CollectOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CounterClearOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CounterClearOperationResponse CounterClearOperation(AutomaticCashManager.Client.Glory.CounterClearOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CounterClearOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CounterClearOperationResponse> CounterClearOperationAsync(AutomaticCashManager.Client.Glory.CounterClearOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RegisterEventOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.RegisterEventOperationResponse RegisterEventOperation(AutomaticCashManager.Client.Glory.RegisterEventOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RegisterEventOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.RegisterEventOperationResponse> RegisterEventOperationAsync(AutomaticCashManager.Client.Glory.RegisterEventOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UnRegisterEventOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UnRegisterEventOperationResponse UnRegisterEventOperation(AutomaticCashManager.Client.Glory.UnRegisterEventOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UnRegisterEventOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UnRegisterEventOperationResponse> UnRegisterEventOperationAsync(AutomaticCashManager.Client.Glory.UnRegisterEventOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EventNotificationStatusOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.EventNotificationStatusOperationResponse EventNotificationStatusOperation(AutomaticCashManager.Client.Glory.EventNotificationStatusOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EventNotificationStatusOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.EventNotificationStatusOperationResponse> EventNotificationStatusOperationAsync(AutomaticCashManager.Client.Glory.EventNotificationStatusOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LoginUserOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.LoginUserOperationResponse LoginUserOperation(AutomaticCashManager.Client.Glory.LoginUserOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LoginUserOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.LoginUserOperationResponse> LoginUserOperationAsync(AutomaticCashManager.Client.Glory.LoginUserOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LogoutUserOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.LogoutUserOperationResponse LogoutUserOperation(AutomaticCashManager.Client.Glory.LogioutUserOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LogoutUserOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.LogoutUserOperationResponse> LogoutUserOperationAsync(AutomaticCashManager.Client.Glory.LogioutUserOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RomVersionOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.RomVersionOperationResponse RomVersionOperation(AutomaticCashManager.Client.Glory.RomVersionOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RomVersionOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.RomVersionOperationResponse> RomVersionOperationAsync(AutomaticCashManager.Client.Glory.RomVersionOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartDownloadOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartDownloadOperationResponse StartDownloadOperation(AutomaticCashManager.Client.Glory.StartDownloadOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartDownloadOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartDownloadOperationResponse> StartDownloadOperationAsync(AutomaticCashManager.Client.Glory.StartDownloadOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartLogreadOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartLogreadOperationResponse StartLogreadOperation(AutomaticCashManager.Client.Glory.StartLogreadOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartLogreadOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartLogreadOperationResponse> StartLogreadOperationAsync(AutomaticCashManager.Client.Glory.StartLogreadOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateManualDepositTotalOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UpdateManualDepositTotalOperationResponse UpdateManualDepositTotalOperation(AutomaticCashManager.Client.Glory.UpdateManualDepositTotalOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateManualDepositTotalOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UpdateManualDepositTotalOperationResponse> UpdateManualDepositTotalOperationAsync(AutomaticCashManager.Client.Glory.UpdateManualDepositTotalOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RefreshSalesTotalOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.RefreshSalesTotalOperationResponse RefreshSalesTotalOperation(AutomaticCashManager.Client.Glory.RefreshSalesTotalOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RefreshSalesTotalOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.RefreshSalesTotalOperationResponse> RefreshSalesTotalOperationAsync(AutomaticCashManager.Client.Glory.RefreshSalesTotalOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReturnCashOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ReturnCashResponse ReturnCashOperation(AutomaticCashManager.Client.Glory.ReturnCashRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReturnCashOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ReturnCashResponse> ReturnCashOperationAsync(AutomaticCashManager.Client.Glory.ReturnCashRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EnableDenomOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.EnableDenomResponse EnableDenomOperation(AutomaticCashManager.Client.Glory.EnableDenomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EnableDenomOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.EnableDenomResponse> EnableDenomOperationAsync(AutomaticCashManager.Client.Glory.EnableDenomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DisableDenomOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.DisableDenomResponse DisableDenomOperation(AutomaticCashManager.Client.Glory.DisableDenomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DisableDenomOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.DisableDenomResponse> DisableDenomOperationAsync(AutomaticCashManager.Client.Glory.DisableDenomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="PowerControlOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.PowerControlResponse PowerControlOperation(AutomaticCashManager.Client.Glory.PowerControlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="PowerControlOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.PowerControlResponse> PowerControlOperationAsync(AutomaticCashManager.Client.Glory.PowerControlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="AdjustTimeOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.AdjustTimeResponse AdjustTimeOperation(AutomaticCashManager.Client.Glory.AdjustTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="AdjustTimeOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.AdjustTimeResponse> AdjustTimeOperationAsync(AutomaticCashManager.Client.Glory.AdjustTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartReplenishmentFromEntranceOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartReplenishmentFromEntranceOperationResponse StartReplenishmentFromEntranceOperation(AutomaticCashManager.Client.Glory.StartReplenishmentFromEntranceOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartReplenishmentFromEntranceOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartReplenishmentFromEntranceOperationResponse> StartReplenishmentFromEntranceOperationAsync(AutomaticCashManager.Client.Glory.StartReplenishmentFromEntranceOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EndReplenishmentFromEntranceOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.EndReplenishmentFromEntranceOperationResponse EndReplenishmentFromEntranceOperation(AutomaticCashManager.Client.Glory.EndReplenishmentFromEntranceOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EndReplenishmentFromEntranceOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.EndReplenishmentFromEntranceOperationResponse> EndReplenishmentFromEntranceOperationAsync(AutomaticCashManager.Client.Glory.EndReplenishmentFromEntranceOperationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="ReplenishmentFromEntranceCancelOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ReplenishmentFromEntranceCancelOperationResponse ReplenishmentFromEntranceCancelOperation(AutomaticCashManager.Client.Glory.ReplenishmentFromEntranceCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReplenishmentFromEntranceCancelOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ReplenishmentFromEntranceCancelOperationResponse> ReplenishmentFromEntranceCancelOperationAsync(AutomaticCashManager.Client.Glory.ReplenishmentFromEntranceCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartReplenishmentFromCassetteOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartReplenishmentFromCassetteOperationResponse StartReplenishmentFromCassetteOperation(AutomaticCashManager.Client.Glory.StartReplenishmentFromCassetteOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartReplenishmentFromCassetteOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartReplenishmentFromCassetteOperationResponse> StartReplenishmentFromCassetteOperationAsync(AutomaticCashManager.Client.Glory.StartReplenishmentFromCassetteOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EndReplenishmentFromCassetteOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.EndReplenishmentFromCassetteOperationResponse EndReplenishmentFromCassetteOperation(AutomaticCashManager.Client.Glory.EndReplenishmentFromCassetteOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EndReplenishmentFromCassetteOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.EndReplenishmentFromCassetteOperationResponse> EndReplenishmentFromCassetteOperationAsync(AutomaticCashManager.Client.Glory.EndReplenishmentFromCassetteOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LockUnitOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.LockUnitOperationResponse LockUnitOperation(AutomaticCashManager.Client.Glory.LockUnitOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LockUnitOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.LockUnitOperationResponse> LockUnitOperationAsync(AutomaticCashManager.Client.Glory.LockUnitOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UnLockUnitOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UnLockUnitOperationResponse UnLockUnitOperation(AutomaticCashManager.Client.Glory.UnLockUnitOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UnLockUnitOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UnLockUnitOperationResponse> UnLockUnitOperationAsync(AutomaticCashManager.Client.Glory.UnLockUnitOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="OpenExitCoverOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.OpenExitCoverOperationResponse OpenExitCoverOperation(AutomaticCashManager.Client.Glory.OpenExitCoverOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="OpenExitCoverOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.OpenExitCoverOperationResponse> OpenExitCoverOperationAsync(AutomaticCashManager.Client.Glory.OpenExitCoverOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CloseExitCoverOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CloseExitCoverOperationResponse CloseExitCoverOperation(AutomaticCashManager.Client.Glory.CloseExitCoverOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CloseExitCoverOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CloseExitCoverOperationResponse> CloseExitCoverOperationAsync(AutomaticCashManager.Client.Glory.CloseExitCoverOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EventOfflineRecoveryOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.EventOfflineRecoveryOperationResponse EventOfflineRecoveryOperation(AutomaticCashManager.Client.Glory.EventOfflineRecoveryOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="EventOfflineRecoveryOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.EventOfflineRecoveryOperationResponse> EventOfflineRecoveryOperationAsync(AutomaticCashManager.Client.Glory.EventOfflineRecoveryOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SetExchangeRateOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.SetExchangeRateOperationResponse SetExchangeRateOperation(AutomaticCashManager.Client.Glory.SetExchangeRateOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SetExchangeRateOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.SetExchangeRateOperationResponse> SetExchangeRateOperationAsync(AutomaticCashManager.Client.Glory.SetExchangeRateOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RollbackOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.RollbackOperationResponse RollbackOperation(AutomaticCashManager.Client.Glory.RollbackOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RollbackOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.RollbackOperationResponse> RollbackOperationAsync(AutomaticCashManager.Client.Glory.RollbackOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateSettingFileOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UpdateSettingFileOperationResponse UpdateSettingFileOperation(AutomaticCashManager.Client.Glory.UpdateSettingFileOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateSettingFileOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UpdateSettingFileOperationResponse> UpdateSettingFileOperationAsync(AutomaticCashManager.Client.Glory.UpdateSettingFileOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SetRestrictionOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.SetRestrictionOperationResponse SetRestrictionOperation(AutomaticCashManager.Client.Glory.SetRestrictionOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SetRestrictionOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.SetRestrictionOperationResponse> SetRestrictionOperationAsync(AutomaticCashManager.Client.Glory.SetRestrictionOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetLastResponseOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetLastResponseOperationResponse GetLastResponseOperation(AutomaticCashManager.Client.Glory.GetLastResponseOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetLastResponseOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetLastResponseOperationResponse> GetLastResponseOperationAsync(AutomaticCashManager.Client.Glory.GetLastResponseOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RASSpecialAPIOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.RASSpecialAPIOperationResponse RASSpecialAPIOperation(AutomaticCashManager.Client.Glory.RASSpecialAPIOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="RASSpecialAPIOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.RASSpecialAPIOperationResponse> RASSpecialAPIOperationAsync(AutomaticCashManager.Client.Glory.RASSpecialAPIOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateDeviceCassetteSettingOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UpdateDeviceCassetteSettingResponse UpdateDeviceCassetteSettingOperation(AutomaticCashManager.Client.Glory.UpdateDeviceCassetteSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateDeviceCassetteSettingOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UpdateDeviceCassetteSettingResponse> UpdateDeviceCassetteSettingOperationAsync(AutomaticCashManager.Client.Glory.UpdateDeviceCassetteSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartSealingOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartSealingOperationResponse StartSealingOperation(AutomaticCashManager.Client.Glory.StartSealingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartSealingOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartSealingOperationResponse> StartSealingOperationAsync(AutomaticCashManager.Client.Glory.StartSealingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateCheckOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UpdateCheckOperationResponse UpdateCheckOperation(AutomaticCashManager.Client.Glory.UpdateCheckOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateCheckOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UpdateCheckOperationResponse> UpdateCheckOperationAsync(AutomaticCashManager.Client.Glory.UpdateCheckOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="AutoRebootChangeOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.AutoRebootChangeOperationResponse AutoRebootChangeOperation(AutomaticCashManager.Client.Glory.AutoRebootChangeOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="AutoRebootChangeOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.AutoRebootChangeOperationResponse> AutoRebootChangeOperationAsync(AutomaticCashManager.Client.Glory.AutoRebootChangeOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LanguageChangeOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.LanguageChangeOperationResponse LanguageChangeOperation(AutomaticCashManager.Client.Glory.LanguageChangeOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LanguageChangeOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.LanguageChangeOperationResponse> LanguageChangeOperationAsync(AutomaticCashManager.Client.Glory.LanguageChangeOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetSettingFileOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetSettingFileOperationResponse GetSettingFileOperation(AutomaticCashManager.Client.Glory.GetSettingFileOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetSettingFileOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetSettingFileOperationResponse> GetSettingFileOperationAsync(AutomaticCashManager.Client.Glory.GetSettingFileOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UserSettingOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UserSettingOperationResponse UserSettingOperation(AutomaticCashManager.Client.Glory.UserSettingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UserSettingOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UserSettingOperationResponse> UserSettingOperationAsync(AutomaticCashManager.Client.Glory.UserSettingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SetSafetyBagIDOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.SetSafetyBagIDOperationResponse SetSafetyBagIDOperation(AutomaticCashManager.Client.Glory.SetSafetyBagIDOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SetSafetyBagIDOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.SetSafetyBagIDOperationResponse> SetSafetyBagIDOperationAsync(AutomaticCashManager.Client.Glory.SetSafetyBagIDOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CheckSafetyBagIDOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CheckSafetyBagIDOperationResponse CheckSafetyBagIDOperation(AutomaticCashManager.Client.Glory.CheckSafetyBagIDOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CheckSafetyBagIDOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CheckSafetyBagIDOperationResponse> CheckSafetyBagIDOperationAsync(AutomaticCashManager.Client.Glory.CheckSafetyBagIDOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LampControlOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.LampControlOperationResponse LampControlOperation(AutomaticCashManager.Client.Glory.LampControlOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="LampControlOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.LampControlOperationResponse> LampControlOperationAsync(AutomaticCashManager.Client.Glory.LampControlOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReserveCounterOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.ReserveCounterOperationResponse ReserveCounterOperation(AutomaticCashManager.Client.Glory.ReserveCounterOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ReserveCounterOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.ReserveCounterOperationResponse> ReserveCounterOperationAsync(AutomaticCashManager.Client.Glory.ReserveCounterOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CollectAbortOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CollectAbortOperationResponse CollectAbortOperation(AutomaticCashManager.Client.Glory.CollectAbortOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CollectAbortOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CollectAbortOperationResponse> CollectAbortOperationAsync(AutomaticCashManager.Client.Glory.CollectAbortOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DenominationLimitInfoOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.DenominationLimitInfoOperationResponse DenominationLimitInfoOperation(AutomaticCashManager.Client.Glory.DenominationLimitInfoOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="DenominationLimitInfoOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.DenominationLimitInfoOperationResponse> DenominationLimitInfoOperationAsync(AutomaticCashManager.Client.Glory.DenominationLimitInfoOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitInfoOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetUnitInfoOperationResponse GetUnitInfoOperation(AutomaticCashManager.Client.Glory.GetUnitInfoOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitInfoOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetUnitInfoOperationResponse> GetUnitInfoOperationAsync(AutomaticCashManager.Client.Glory.GetUnitInfoOperationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="GetWatermarkSettingOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetWatermarkSettingOperationResponse GetWatermarkSettingOperation(AutomaticCashManager.Client.Glory.GetWatermarkSettingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetWatermarkSettingOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetWatermarkSettingOperationResponse> GetWatermarkSettingOperationAsync(AutomaticCashManager.Client.Glory.GetWatermarkSettingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateWatermarkSettingOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.UpdateWatermarkSettingOperationResponse UpdateWatermarkSettingOperation(AutomaticCashManager.Client.Glory.UpdateWatermarkSettingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="UpdateWatermarkSettingOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.UpdateWatermarkSettingOperationResponse> UpdateWatermarkSettingOperationAsync(AutomaticCashManager.Client.Glory.UpdateWatermarkSettingOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetDisableDenominationOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetDisableDenominationOperationResponse GetDisableDenominationOperation(AutomaticCashManager.Client.Glory.GetDisableDenominationOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetDisableDenominationOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetDisableDenominationOperationResponse> GetDisableDenominationOperationAsync(AutomaticCashManager.Client.Glory.GetDisableDenominationOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartRemoveStackerOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.StartRemoveStackerOperationResponse StartRemoveStackerOperation(AutomaticCashManager.Client.Glory.StartRemoveStackerOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="StartRemoveStackerOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.StartRemoveStackerOperationResponse> StartRemoveStackerOperationAsync(AutomaticCashManager.Client.Glory.StartRemoveStackerOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CancelRemoveStackerOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CancelRemoveStackerOperationResponse CancelRemoveStackerOperation(AutomaticCashManager.Client.Glory.CancelRemoveStackerOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CancelRemoveStackerOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CancelRemoveStackerOperationResponse> CancelRemoveStackerOperationAsync(AutomaticCashManager.Client.Glory.CancelRemoveStackerOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetDeviceStatusOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetDeviceStatusOperationResponse GetDeviceStatusOperation(AutomaticCashManager.Client.Glory.GetDeviceStatusOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetDeviceStatusOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetDeviceStatusOperationResponse> GetDeviceStatusOperationAsync(AutomaticCashManager.Client.Glory.GetDeviceStatusOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CancelAutoRecoveryOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.CancelAutoRecoveryOperationResponse CancelAutoRecoveryOperation(AutomaticCashManager.Client.Glory.CancelAutoRecoveryOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="CancelAutoRecoveryOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.CancelAutoRecoveryOperationResponse> CancelAutoRecoveryOperationAsync(AutomaticCashManager.Client.Glory.CancelAutoRecoveryOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetExpectedIncorrectChangeInfoOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AutomaticCashManager.Client.Glory.GetExpectedIncorrectChangeInfoOperationResponse GetExpectedIncorrectChangeInfoOperation(AutomaticCashManager.Client.Glory.GetExpectedIncorrectChangeInfoOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetExpectedIncorrectChangeInfoOperation", ReplyAction="*")]
        System.Threading.Tasks.Task<AutomaticCashManager.Client.Glory.GetExpectedIncorrectChangeInfoOperationResponse> GetExpectedIncorrectChangeInfoOperationAsync(AutomaticCashManager.Client.Glory.GetExpectedIncorrectChangeInfoOperationRequest request);
    }
}
