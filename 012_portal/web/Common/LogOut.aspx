<%@ Page Language="C#" AutoEventWireup="false" Inherits="LogOut" %>
