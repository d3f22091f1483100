<%@ Page Language="C#" AutoEventWireup="true" Inherits="School_Web.admin.student.studentmanage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>学生管理</title>
    <asp:Literal ID="litregscript" runat="server" />
</head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
        <table>
            <tr><td>drpSkyDID</td><td><asp:DropDownList ID="drpSkyDID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpSkyDID_SelectedIndexChanged"></asp:DropDownList></td></tr>
            <tr><td>drpSkyPID</td><td><asp:DropDownList ID="drpSkyPID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpSkyPID_SelectedIndexChanged"></asp:DropDownList></td></tr>
            <tr><td>drpSkyCID</td><td><asp:DropDownList ID="drpSkyCID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpSkyCID_SelectedIndexChanged"></asp:DropDownList></td></tr>
            <tr><td>txtUserID</td><td><asp:TextBox ID="txtUserID" runat="server" CssClass="required" /></td></tr>
            <tr><td>drpSkyDSDID</td><td><asp:DropDownList ID="drpSkyDSDID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpSkyDSDID_SelectedIndexChanged"></asp:DropDownList></td></tr>
            <tr><td>drpSkyDSUserID</td><td><asp:DropDownList ID="drpSkyDSUserID" runat="server"></asp:DropDownList></td></tr>
        </table>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
            <ProgressTemplate>请稍候……</ProgressTemplate>
        </asp:UpdateProgress>
        <table>
            <tr><td>imaSpic</td><td><asp:Image ID="imaSpic" runat="server" /></td></tr>
            <tr><td>drpSSex</td><td><asp:DropDownList ID="drpSSex" runat="server"><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="2">女</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>txtSpic</td><td><asp:TextBox ID="txtSpic" runat="server" /></td></tr>
            <tr><td>txtUserPwd</td><td><asp:TextBox ID="txtUserPwd" runat="server" TextMode="Password" /></td></tr>
            <tr><td>txtUserName</td><td><asp:TextBox ID="txtUserName" runat="server" CssClass="required" /></td></tr>
            <tr><td>drpUState2013</td><td><asp:DropDownList ID="drpUState2013" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSBDate</td><td><asp:TextBox ID="txtSBDate" runat="server" /></td></tr>
            <tr><td>txtSAge</td><td><asp:TextBox ID="txtSAge" runat="server" /></td></tr>
            <tr><td>txtSRXSchool</td><td><asp:TextBox ID="txtSRXSchool" runat="server" /></td></tr>
            <tr><td>txtSGuoBie</td><td><asp:TextBox ID="txtSGuoBie" runat="server" /></td></tr>
            <tr><td>drpSZhengzhi</td><td><asp:DropDownList ID="drpSZhengzhi" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSCengren</td><td><asp:TextBox ID="txtSCengren" runat="server" /></td></tr>
            <tr><td>txtsInd</td><td><asp:TextBox ID="txtsInd" runat="server" /></td></tr>
            <tr><td>drpSNational</td><td><asp:DropDownList ID="drpSNational" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSCYM</td><td><asp:TextBox ID="txtSCYM" runat="server" /></td></tr>
            <tr><td>txtSPTel</td><td><asp:TextBox ID="txtSPTel" runat="server" /></td></tr>
            <tr><td>drpSEntryWay</td><td><asp:DropDownList ID="drpSEntryWay" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSEntryDate</td><td><asp:TextBox ID="txtSEntryDate" runat="server" /></td></tr>
            <tr><td>drpSForms</td><td><asp:DropDownList ID="drpSForms" runat="server"></asp:DropDownList></td></tr>
            <tr><td>drpSState</td><td><asp:DropDownList ID="drpSState" runat="server"><asp:ListItem Value="">--请选择--</asp:ListItem><asp:ListItem Value="1">在校</asp:ListItem><asp:ListItem Value="2">离校</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>drpSSystem</td><td><asp:DropDownList ID="drpSSystem" runat="server"></asp:DropDownList></td></tr>
            <tr><td>drpSLevel</td><td><asp:DropDownList ID="drpSLevel" runat="server"></asp:DropDownList></td></tr>
            <tr><td>drpSAccount</td><td><asp:DropDownList ID="drpSAccount" runat="server"></asp:DropDownList></td></tr>
            <tr><td>cblSDisability</td><td><asp:CheckBoxList ID="cblSDisability" runat="server" RepeatDirection="Horizontal" /></td></tr>
            <tr><td>drpSUClassPosition</td><td><asp:DropDownList ID="drpSUClassPosition" runat="server"></asp:DropDownList></td></tr>
            <tr><td>drpSUClassGroup</td><td><asp:DropDownList ID="drpSUClassGroup" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSRegistration</td><td><asp:TextBox ID="txtSRegistration" runat="server" /></td></tr>
            <tr><td>txtSRegistrationDate</td><td><asp:TextBox ID="txtSRegistrationDate" runat="server" /></td></tr>
            <tr><td>txtSShengyuandi</td><td><asp:TextBox ID="txtSShengyuandi" runat="server" /></td></tr>
            <tr><td>txtSHuochezhan</td><td><asp:TextBox ID="txtSHuochezhan" runat="server" /></td></tr>
            <tr><td>txtSFAddr</td><td><asp:TextBox ID="txtSFAddr" runat="server" /></td></tr>
            <tr><td>txtSCPost</td><td><asp:TextBox ID="txtSCPost" runat="server" /></td></tr>
            <tr><td>txtSZkZeng</td><td><asp:TextBox ID="txtSZkZeng" runat="server" /></td></tr>
            <tr><td>txtSSuShe</td><td><asp:TextBox ID="txtSSuShe" runat="server" /></td></tr>
            <tr><td>drpStudentInType</td><td><asp:DropDownList ID="drpStudentInType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSBenKeZhuanye</td><td><asp:TextBox ID="txtSBenKeZhuanye" runat="server" /></td></tr>
            <tr><td>drpSTuiMian</td><td><asp:DropDownList ID="drpSTuiMian" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSCTel</td><td><asp:TextBox ID="txtSCTel" runat="server" /></td></tr>
            <tr><td>txtSPEmail</td><td><asp:TextBox ID="txtSPEmail" runat="server" /></td></tr>
            <tr><td>txtSCompany</td><td><asp:TextBox ID="txtSCompany" runat="server" /></td></tr>
            <tr><td>txtSPositions</td><td><asp:TextBox ID="txtSPositions" runat="server" /></td></tr>
            <tr><td>txtSCAddr</td><td><asp:TextBox ID="txtSCAddr" runat="server" /></td></tr>
            <tr><td>txtSFTel</td><td><asp:TextBox ID="txtSFTel" runat="server" /></td></tr>
            <tr><td>txtSBJ1</td><td><asp:TextBox ID="txtSBJ1" runat="server" /></td></tr>
            <tr><td>txtSBJ2</td><td><asp:TextBox ID="txtSBJ2" runat="server" /></td></tr>
            <tr><td>txtSBJ3</td><td><asp:TextBox ID="txtSBJ3" runat="server" /></td></tr>
            <tr><td>txtSBJ4</td><td><asp:TextBox ID="txtSBJ4" runat="server" /></td></tr>
            <tr><td>txtSBJ5</td><td><asp:TextBox ID="txtSBJ5" runat="server" /></td></tr>
            <tr><td>txtSBJ6</td><td><asp:TextBox ID="txtSBJ6" runat="server" /></td></tr>
            <tr><td>txtSBJ7</td><td><asp:TextBox ID="txtSBJ7" runat="server" /></td></tr>
            <tr><td>drpSSchoolType</td><td><asp:DropDownList ID="drpSSchoolType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>selProvince</td><td><select id="selProvince" name="selProvince" runat="server"></select></td></tr>
            <tr><td>selCity</td><td><select id="selCity" name="selCity" runat="server"></select></td></tr>
            <tr><td>txtSBJ8</td><td><asp:TextBox ID="txtSBJ8" runat="server" /></td></tr>
            <tr><td>txtSBJ9</td><td><asp:TextBox ID="txtSBJ9" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd1</td><td><asp:TextBox ID="txtSStudentAdd1" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd2</td><td><asp:TextBox ID="txtSStudentAdd2" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd3</td><td><asp:TextBox ID="txtSStudentAdd3" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd4</td><td><asp:TextBox ID="txtSStudentAdd4" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd5</td><td><asp:TextBox ID="txtSStudentAdd5" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd6</td><td><asp:TextBox ID="txtSStudentAdd6" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd7</td><td><asp:TextBox ID="txtSStudentAdd7" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd8</td><td><asp:TextBox ID="txtSStudentAdd8" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd9</td><td><asp:TextBox ID="txtSStudentAdd9" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd10</td><td><asp:TextBox ID="txtSStudentAdd10" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd11</td><td><asp:TextBox ID="txtSStudentAdd11" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd12</td><td><asp:TextBox ID="txtSStudentAdd12" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd13</td><td><asp:TextBox ID="txtSStudentAdd13" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd15</td><td><asp:TextBox ID="txtSStudentAdd15" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd14</td><td><asp:TextBox ID="txtSStudentAdd14" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd16</td><td><asp:TextBox ID="txtSStudentAdd16" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd17</td><td><asp:TextBox ID="txtSStudentAdd17" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd18</td><td><asp:TextBox ID="txtSStudentAdd18" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd19</td><td><asp:TextBox ID="txtSStudentAdd19" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd20</td><td><asp:TextBox ID="txtSStudentAdd20" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd21</td><td><asp:TextBox ID="txtSStudentAdd21" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd22</td><td><asp:TextBox ID="txtSStudentAdd22" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd23</td><td><asp:TextBox ID="txtSStudentAdd23" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd24</td><td><asp:TextBox ID="txtSStudentAdd24" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd25</td><td><asp:TextBox ID="txtSStudentAdd25" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd26</td><td><asp:TextBox ID="txtSStudentAdd26" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd27</td><td><asp:TextBox ID="txtSStudentAdd27" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd28</td><td><asp:TextBox ID="txtSStudentAdd28" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd29</td><td><asp:TextBox ID="txtSStudentAdd29" runat="server" /></td></tr>
            <tr><td>txtSStudentAdd30</td><td><asp:TextBox ID="txtSStudentAdd30" runat="server" /></td></tr>
            <tr><td>txtSFace</td><td><asp:TextBox ID="txtSFace" runat="server" /></td></tr>
            <tr><td>txtSAward</td><td><asp:TextBox ID="txtSAward" runat="server" /></td></tr>
            <tr><td>txtSChanges</td><td><asp:TextBox ID="txtSChanges" runat="server" /></td></tr>
            <tr><td>txtSSelfIdentification</td><td><asp:TextBox ID="txtSSelfIdentification" runat="server" /></td></tr>
            <tr><td>txtSClassIdentification</td><td><asp:TextBox ID="txtSClassIdentification" runat="server" /></td></tr>
            <tr><td>txtSSchoolIdentification</td><td><asp:TextBox ID="txtSSchoolIdentification" runat="server" /></td></tr>
            <tr><td>txtSAdd1</td><td><asp:TextBox ID="txtSAdd1" runat="server" /></td></tr>
            <tr><td>txtSAdd2</td><td><asp:TextBox ID="txtSAdd2" runat="server" /></td></tr>
            <tr><td>txtSAdd3</td><td><asp:TextBox ID="txtSAdd3" runat="server" /></td></tr>
            <tr><td>txtSAdd4</td><td><asp:TextBox ID="txtSAdd4" runat="server" /></td></tr>
            <tr><td>txtSAdd5</td><td><asp:TextBox ID="txtSAdd5" runat="server" /></td></tr>
            <tr><td>txtSAdd6</td><td><asp:TextBox ID="txtSAdd6" runat="server" /></td></tr>
            <tr><td>drpSIsPayment</td><td><asp:DropDownList ID="drpSIsPayment" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSPaymentMoney</td><td><asp:TextBox ID="txtSPaymentMoney" runat="server" /></td></tr>
            <tr><td>txtSPaymentNumber</td><td><asp:TextBox ID="txtSPaymentNumber" runat="server" /></td></tr>
            <tr><td>drpSZhuce</td><td><asp:DropDownList ID="drpSZhuce" runat="server"></asp:DropDownList></td></tr>
            <tr><td>drpSIsOut</td><td><asp:DropDownList ID="drpSIsOut" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSOutDate</td><td><asp:TextBox ID="txtSOutDate" runat="server" /></td></tr>
            <tr><td>drpSOutAgree</td><td><asp:DropDownList ID="drpSOutAgree" runat="server"></asp:DropDownList></td></tr>
            <tr><td>drpSIsOutMoney</td><td><asp:DropDownList ID="drpSIsOutMoney" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSOutMoney</td><td><asp:TextBox ID="txtSOutMoney" runat="server" /></td></tr>
            <tr><td>txtSOutReason</td><td><asp:TextBox ID="txtSOutReason" runat="server" /></td></tr>
            <tr><td>txtSZhiwu</td><td><asp:TextBox ID="txtSZhiwu" runat="server" /></td></tr>
            <tr><td>txtSZuopin</td><td><asp:TextBox ID="txtSZuopin" runat="server" /></td></tr>
            <tr><td>txtSTechang</td><td><asp:TextBox ID="txtSTechang" runat="server" /></td></tr>
            <tr><td>txtSZonghe</td><td><asp:TextBox ID="txtSZonghe" runat="server" /></td></tr>
            <tr><td>txtSJiafang</td><td><asp:TextBox ID="txtSJiafang" runat="server" /></td></tr>
            <tr><td>txtSQita</td><td><asp:TextBox ID="txtSQita" runat="server" /></td></tr>
            <tr><td>drpSJType</td><td><asp:DropDownList ID="drpSJType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSJName</td><td><asp:TextBox ID="txtSJName" runat="server" /></td></tr>
            <tr><td>txtSJMoney</td><td><asp:TextBox ID="txtSJMoney" runat="server" /></td></tr>
            <tr><td>txtSJNote</td><td><asp:TextBox ID="txtSJNote" runat="server" /></td></tr>
            <tr><td>drpSCType</td><td><asp:DropDownList ID="drpSCType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSCName</td><td><asp:TextBox ID="txtSCName" runat="server" /></td></tr>
            <tr><td>txtSCNote</td><td><asp:TextBox ID="txtSCNote" runat="server" /></td></tr>
            <tr><td>drpSZType</td><td><asp:DropDownList ID="drpSZType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSZName</td><td><asp:TextBox ID="txtSZName" runat="server" /></td></tr>
            <tr><td>txtSZMoney</td><td><asp:TextBox ID="txtSZMoney" runat="server" /></td></tr>
            <tr><td>txtSZNote</td><td><asp:TextBox ID="txtSZNote" runat="server" /></td></tr>
            <tr><td>drpSDType</td><td><asp:DropDownList ID="drpSDType" runat="server"></asp:DropDownList></td></tr>
            <tr><td>txtSDName</td><td><asp:TextBox ID="txtSDName" runat="server" /></td></tr>
            <tr><td>txtSDMoney</td><td><asp:TextBox ID="txtSDMoney" runat="server" /></td></tr>
            <tr><td>txtSDNote</td><td><asp:TextBox ID="txtSDNote" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnSubmit" runat="server" Text="确认修改" CommandName="b" OnClick="btnSubmit_Click" />
        <asp:Button ID="btnSubmitClose" runat="server" Text="提交并继续新增" CommandName="c" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
