<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PrivacyConfigurationActions.aspx.cs" Inherits="configuration_PrivacyOptions_PrivacyConfigurationActions" EnableViewState="false" %>
